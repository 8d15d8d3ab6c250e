/// <summary>
/// Sets the music volume; not stored.
/// </summary>
public class MusicSetGlobalVolumeEvent : GameEvent {

	public float volume;

	public MusicSetGlobalVolumeEvent(float _volume) {
		this.volume = _volume;
		this.storeEvent = false;
	}
}
