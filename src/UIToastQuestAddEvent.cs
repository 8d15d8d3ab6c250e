/// <summary>
/// Carries the QuestBase to add as a toast, with storeEvent false.
/// </summary>
public class UIToastQuestAddEvent : GameEvent {

	public QuestBase quest;

	public UIToastQuestAddEvent(QuestBase _quest) {
		this.quest = _quest;
		this.storeEvent = false;
	}
}
