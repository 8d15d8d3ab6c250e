/// <summary>
/// Payload-free request to load the tutorial panel, with storeEvent false.
/// </summary>
public class UILoadTutorialPanelEvent : GameEvent {

	public UILoadTutorialPanelEvent() {
		this.storeEvent = false;
	}
}
