/*
 * The tests check when puzzle packs add puzzles and when they count as complete. Quests finished
 * in questManager unlock more puzzles when PollContents runs, and a pack completes only once all
 * its puzzles are done. SetPuzzleCompletionEvent marks puzzles done through the event system, and
 * the reward shows up as a gold display event.
 */
using System.Collections.Generic;
using Xunit;

/// <summary>
/// Puzzle packs: the advanced pack growing with quests, and a pack completed through
/// SetPuzzleCompletionEvent.
/// </summary>
public class PuzzleTests
{
	[Fact]
	public void AdvancedPuzzlesGainsTheirPairOnceAndCompletesOnlyWithTen()
	{
		World.New();
		AdvancedPuzzles pack = new AdvancedPuzzles();
		KingdomManager.questManager.CompleteQuests.Add(typeof(ThiefDenQuest3));

		// Polling twice checks that the quest's puzzle pair is added only once.
		pack.PollContents();
		pack.PollContents();
		Assert.Equal(7, pack.puzzles.Count);
		Assert.Single(pack.puzzles, p => p is AdvancedPuzzle05);
		Assert.Single(pack.puzzles, p => p is AdvancedPuzzle06);

		foreach (PuzzleBase puzzle in pack.puzzles) puzzle.DoCompletion(false);
		// With seven of ten puzzles done, the pack is still incomplete.
		pack.PollContents();
		Assert.False(pack.complete);

		KingdomManager.questManager.CompleteQuests.AddRange(new[] { typeof(ChurchQuest3), typeof(WizardsTowerQuest3), typeof(AdventureGuildQuest3) });
		// Three more finished quests bring the pack to ten puzzles.
		pack.PollContents();
		Assert.Equal(10, pack.puzzles.Count);
		foreach (PuzzleBase puzzle in pack.puzzles) puzzle.DoCompletion(false);
		pack.PollContents();
		Assert.True(pack.complete);
	}

	[Fact]
	public void APackCompletesWithItsRewardOnceItsPuzzlesAreDone()
	{
		World.Start();
		BinlorPuzzles pack = new BinlorPuzzles();
		InfoCarrier.GetInfoCarrier().Puzzles.Add(pack);
		List<GameEvent> gold = World.Record(typeof(UIUpdateGoldDisplay));

		EventManager.AddEvent(new SetPuzzleCompletionEvent(typeof(BinlorPuzzleDungeon01)));
		EventManager.AddEvent(new SetPuzzleCompletionEvent(typeof(BinlorPuzzleDungeon02)));
		World.Frames();
		Assert.False(pack.complete);
		Assert.Empty(gold);

		EventManager.AddEvent(new SetPuzzleCompletionEvent(typeof(BinlorPuzzleDungeon03)));
		// Completing the same puzzle twice still pays out one 100-gold reward.
		EventManager.AddEvent(new SetPuzzleCompletionEvent(typeof(BinlorPuzzleDungeon03)));
		World.Frames();
		Assert.True(pack.complete);
		Assert.Equal(100, ((UIUpdateGoldDisplay)Assert.Single(gold)).addedAmount);
	}
}
