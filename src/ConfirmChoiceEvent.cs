using System;

/// <summary>
/// Asks the player to confirm a choice: the text to show, and the event (type and constructor
/// arguments) to raise on yes. Not stored.
/// </summary>
public class ConfirmChoiceEvent : GameEvent {

	public string text;
	public Type eventType;
	public object[] eventArgs;

	public ConfirmChoiceEvent(string _text, Type _eventType, object[] _eventArgs) {
		this.text = _text;
		this.eventType = _eventType;
		this.eventArgs = _eventArgs;
		this.storeEvent = false;
	}
}
