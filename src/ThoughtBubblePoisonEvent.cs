/// <summary>
/// Pairs a player and an enemy for a poison thought bubble, with storeEvent false.
/// </summary>
public class ThoughtBubblePoisonEvent : GameEvent {

	public PlayerObject player;
	public EnemyBase enemy;

	public ThoughtBubblePoisonEvent(PlayerObject _player, EnemyBase _enemy) {
		this.player = _player;
		this.enemy = _enemy;
		this.storeEvent = false;
	}

}
