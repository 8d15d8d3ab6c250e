/// <summary>
/// Asks the shown player stats to refresh; not stored.
/// </summary>
public class UIPlayerDamageEvent : GameEvent {

	public PlayerObject player;

	public UIPlayerDamageEvent(PlayerObject _player) {
		this.player = _player;
		this.storeEvent = false;
	}
}
