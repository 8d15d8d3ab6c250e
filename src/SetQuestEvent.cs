/// <summary>
/// Event carrying a QuestBase and its display name, with storeEvent set false.
/// </summary>
public class SetQuestEvent : GameEvent
{
    public QuestBase quest;
    public string questName;

    public SetQuestEvent(QuestBase _quest, string _questName)
    {
        this.quest = _quest;
        this.questName = _questName;
        this.storeEvent = false;
    }
}
