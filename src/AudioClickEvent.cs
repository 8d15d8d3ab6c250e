/// <summary>
/// Plays the click sound after the given delay; not stored.
/// </summary>
public class AudioClickEvent : GameEvent {

	public float delay;

	public AudioClickEvent(float _delay) {
		this.delay = _delay;
		this.storeEvent = false;
	}
}
