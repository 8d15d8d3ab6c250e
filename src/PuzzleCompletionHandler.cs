/// <summary>
/// Marks the puzzles whose dungeon a SetPuzzleCompletionEvent names, in every pack of
/// InfoCarrier.Puzzles, and then lets each pack check whether it is complete.
/// </summary>
public class PuzzleCompletionHandler : GameEventHandler
{
	public PuzzleCompletionHandler()
		: base(500)
	{
		typeList.Add(typeof(SetPuzzleCompletionEvent));
	}

	public void ProcessGameEvent(SetPuzzleCompletionEvent _event)
	{
		foreach (PuzzleBase pack in InfoCarrier.GetInfoCarrier().Puzzles)
		{
			foreach (PuzzleBase puzzle in pack.puzzles)
			{
				if (puzzle.dungeon != null && puzzle.dungeon.GetType() == _event.dungeonType.Type)
				{
					puzzle.DoCompletion(false);
				}
			}
			pack.PollContents();
		}
	}
}
