/// <summary>
/// Carries a button and the text to show over it, with storeEvent false.
/// </summary>
public class ShowMouseOverButtonEvent : GameEvent {

	public string text;
	public ButtonBase button;

	public ShowMouseOverButtonEvent(string _text, ButtonBase _button) {
		this.text = _text;
		this.button = _button;
		this.storeEvent = false;
	}

}
