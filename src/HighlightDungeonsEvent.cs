/// <summary>
/// Event carrying one QuestBase, with storeEvent set false.
/// </summary>
public class HighlightDungeonsEvent : GameEvent
{
    public QuestBase quest;

    public HighlightDungeonsEvent(QuestBase _quest)
    {
        this.quest = _quest;

        this.storeEvent = false;
    }
}
