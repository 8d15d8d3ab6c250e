/// <summary>
/// Plays the weaken sound; isPlayer tells whether the player or an enemy was weakened. Not stored.
/// </summary>
public class AudioWeakenEvent : GameEvent {

	public int soundIndex;
	public bool isPlayer;

	public AudioWeakenEvent(int _soundIndex, bool _isPlayer) {
		this.soundIndex = _soundIndex;
		this.isPlayer = _isPlayer;
		this.storeEvent = false;
	}
}
