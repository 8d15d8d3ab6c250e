/// <summary>
/// Pairs a player and an enemy for a lower-resist thought bubble, with storeEvent false.
/// </summary>
public class ThoughtBubbleLowerResistEvent : GameEvent {

	public PlayerObject player;
	public EnemyBase enemy;

	public ThoughtBubbleLowerResistEvent(PlayerObject _player, EnemyBase _enemy) {
		this.player = _player;
		this.enemy = _enemy;
		this.storeEvent = false;
	}

}
