/// <summary>
/// Pairs a player with a gold amount. The amount is unchecked and storeEvent is left untouched.
/// </summary>
public class SimulatedSpendGoldEvent : GameEvent {

	public PlayerObject player;
	public int amount;

	public SimulatedSpendGoldEvent(PlayerObject _player, int _amount) {
		this.player = _player;
		this.amount = _amount;
	}
}
