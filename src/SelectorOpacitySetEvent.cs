/// <summary>
/// Sets the selector's opacity; not stored.
/// </summary>
public class SelectorOpacitySetEvent : GameEvent {

	public float opacity;

	public SelectorOpacitySetEvent(float _opacity) {
		this.opacity = _opacity;
		this.storeEvent = false;
	}
}
