/// <summary>
/// Piety change, with the value before the change recorded.
/// </summary>
public class PlayerPietyEvent : GameEvent {

	public PlayerObject player;
	/// <summary>
	/// Read when built, so it holds the old value: built at 10 with change -3, it reports 10 and
	/// the change makes 7.
	/// </summary>
	public int currentPiety;
	public int pietyChange;
	public bool isBoonCost;

	/// <summary>
	/// Same as the three-argument form with isBoonCost false.
	/// </summary>
	public PlayerPietyEvent (PlayerObject _player, int _pietychange) {
		player = _player;
		currentPiety = player.Piety; // record this now before the change happens
		pietyChange = _pietychange;
		isBoonCost = false;
	}

	/// <summary>
	/// isBoonCost marks a change paid for a boon.
	/// </summary>
	public PlayerPietyEvent (PlayerObject _player, int _pietychange, bool _isBoonCost) {
		player = _player;
		currentPiety = player.Piety; // record this now before the change happens
		pietyChange = _pietychange;
		isBoonCost = _isBoonCost;
	}

	public override string ToString() {
		return base.ToString() + " get " + pietyChange + " piety (from " + currentPiety + ")";
	}

}
