/// <summary>
/// Requests a gold display refresh. The parameterless form sets addedAmount to -1, which cannot be
/// told apart from passing -1 explicitly.
/// </summary>
public class UIUpdateGoldDisplay : GameEvent {

	public int addedAmount;

	public UIUpdateGoldDisplay() {
		this.addedAmount = -1;
		this.storeEvent = false;
	}

	public UIUpdateGoldDisplay(int _addedAmount) {
		this.addedAmount = _addedAmount;
		this.storeEvent = false;
	}
}
