/// <summary>
/// Opens the link in the browser; not stored.
/// </summary>
public class UIOpenExternalLinkEvent : GameEvent {

	public string url;

	public UIOpenExternalLinkEvent(string _url) {
		this.url = _url;
		this.storeEvent = false;
	}
}
