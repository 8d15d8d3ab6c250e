/// <summary>
/// Carries the excommunicated player. ToString states that no further piety can be gained.
/// </summary>
public class PlayerExcommunicateEvent : GameEvent {

	public PlayerObject player;

	public PlayerExcommunicateEvent(PlayerObject _player) {
		this.player = _player;
	}

	public override string ToString() {
		return base.ToString() + " excommunicated (can no longer gain piety)";
	}

}
