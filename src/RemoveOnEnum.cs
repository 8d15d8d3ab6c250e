using UnityEngine;


	/// <summary>
	/// When the interface takes a panel away by itself; Never leaves it to the panel's close event.
	/// </summary>
	public enum RemoveOnEnum {
		Never
	}
