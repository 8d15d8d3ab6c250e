using System;

/// <summary>
/// Saves the profile's kingdom; callerType is the type that asked for the save. Not stored.
/// </summary>
public class SaveKingdomEvent : GameEvent {

	public string profileName;
	public Type callerType;

	public SaveKingdomEvent(string _profileName, Type _callerType) {
		this.profileName = _profileName;
		this.callerType = _callerType;
		this.storeEvent = false;
	}
}
