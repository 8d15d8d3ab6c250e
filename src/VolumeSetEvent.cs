/// <summary>
/// Sets the master volume; not stored.
/// </summary>
public class VolumeSetEvent : GameEvent {

	public float volume;

	public VolumeSetEvent(float _volume) {
		this.volume = _volume;
		this.storeEvent = false;
	}
}
