/*
 * Carries the clicked shop convert button. It leaves storeEvent untouched.
 */
using UnityEngine;

public class ShopConvertButtonClickEvent : GameEvent {

	public ButtonBase button;

	public ShopConvertButtonClickEvent(ButtonBase _button) {

		this.button = _button;

	}
}
