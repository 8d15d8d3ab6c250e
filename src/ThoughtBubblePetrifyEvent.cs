/// <summary>
/// Pairs a player and an enemy for a petrify thought bubble, with storeEvent false.
/// </summary>
public class ThoughtBubblePetrifyEvent : GameEvent {

	public PlayerObject player;
	public EnemyBase enemy;

	public ThoughtBubblePetrifyEvent(PlayerObject _player, EnemyBase _enemy) {
		this.player = _player;
		this.enemy = _enemy;
		this.storeEvent = false;
	}

}
