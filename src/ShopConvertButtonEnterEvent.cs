/*
 * Carries the shop convert button being entered. It leaves storeEvent untouched.
 */
using UnityEngine;

public class ShopConvertButtonEnterEvent : GameEvent {


	public ButtonBase button;
	
	public ShopConvertButtonEnterEvent (ButtonBase _button) {
	
		this.button = _button;
	
	}
}
