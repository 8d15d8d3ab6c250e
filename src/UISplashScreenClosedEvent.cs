/// <summary>
/// Payload-free notice that the splash screen closed, with storeEvent false.
/// </summary>
public class UISplashScreenClosedEvent : GameEvent {

	public UISplashScreenClosedEvent() {
		this.storeEvent = false;
	}
}
