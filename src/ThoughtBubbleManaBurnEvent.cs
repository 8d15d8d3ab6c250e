/// <summary>
/// Pairs a player and an enemy for a mana burn thought bubble, with storeEvent false.
/// </summary>
public class ThoughtBubbleManaBurnEvent : GameEvent {

	public PlayerObject player;
	public EnemyBase enemy;

	public ThoughtBubbleManaBurnEvent(PlayerObject _player, EnemyBase _enemy) {
		this.player = _player;
		this.enemy = _enemy;
		this.storeEvent = false;
	}

}
