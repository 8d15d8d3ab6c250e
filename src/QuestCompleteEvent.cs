using System;

/// <summary>
/// Stored event marking a quest type complete; the type is wrapped so it can be saved.
/// </summary>
public class QuestCompleteEvent : GameEvent {

	public TypeWrapper questType = null;

	/// <summary>
	/// Used when loading; questType is set afterwards.
	/// </summary>
	public QuestCompleteEvent() {
		// for saving
	}

	public QuestCompleteEvent(Type _questType) {
		this.questType = new TypeWrapper(_questType);
	}
}
