/// <summary>
/// Pairs a player with an angered god. ToString calls god.ToString(), so it throws if god is null.
/// </summary>
public class GodAngerEvent : GameEvent {

	public PlayerObject player;
	public GodBase god;

	public GodAngerEvent (PlayerObject _player, GodBase _god) {
		this.player = _player;
		this.god = _god;
	}

	public override string ToString() {
		return base.ToString() + god.ToString() + " has been angered through general means ";
	}

}
