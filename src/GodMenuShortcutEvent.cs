/// <summary>
/// Altar shortcut event. It copies the player's grid position when built, so it keeps the start
/// point after the player moves. A null player throws, altar starts null, and keyDown picks the
/// ToString text.
/// </summary>
public class GodMenuShortcutEvent : GameEvent {

	public PlayerObject player;
	public AltarInteraction altar;

	public GridPos playerStartLocation;
	public bool keyDown;

	public GodMenuShortcutEvent(PlayerObject _player, bool _keyDown) {
		this.player = _player;
		this.playerStartLocation = new GridPos(_player.GridPosX, _player.GridPosY);
		this.keyDown = _keyDown;
	}

	public override string ToString() {
		if (keyDown) {
			return base.ToString() + " Shortcutting to altar...";
		} else {
			return base.ToString() + " returning from altar shortcut...";
		}
	}
}
