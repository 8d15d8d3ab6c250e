/// <summary>
/// Leaves the dungeon after the player's death; carries no data.
/// </summary>
public class DungeonDeathExitEvent : GameEvent {

	public DungeonDeathExitEvent() {
	}
}
