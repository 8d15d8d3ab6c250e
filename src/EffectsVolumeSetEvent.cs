/// <summary>
/// Sets the sound effects volume; playSound asks for a sample to be played. Not stored.
/// </summary>
public class EffectsVolumeSetEvent : GameEvent {

	public float volume;
	public bool playSound;

	public EffectsVolumeSetEvent(float _volume, bool _playSound) {
		this.volume = _volume;
		this.playSound = _playSound;
		this.storeEvent = false;
	}
}
