/*
 * Carries the shop convert button being exited. It leaves storeEvent untouched.
 */
using UnityEngine;

public class ShopConvertButtonExitEvent : GameEvent {


	public ButtonBase button;
	
	public ShopConvertButtonExitEvent (ButtonBase _button) {
	
		this.button = _button;
	
	}
}
