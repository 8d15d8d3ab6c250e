/// <summary>
/// Carries the player whose piety fell below zero, as its ToString text states.
/// </summary>
public class GodPunishmentEvent : GameEvent {

	public PlayerObject player;

	public GodPunishmentEvent(PlayerObject _player) {
		this.player = _player;
	}

	public override string ToString() {
		return base.ToString() + " Piety has dropped below zero ";
	}

}
