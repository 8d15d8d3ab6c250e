/// <summary>
/// Event carrying a QuestBase with selected and shift-left flags, with storeEvent set false.
/// </summary>
public class ShowQuestInfoEvent : GameEvent
{
    public QuestBase quest;
    public bool selected;
    public bool shiftLeft;

    public ShowQuestInfoEvent(QuestBase _quest, bool _selected, bool _shiftLeft)
    {
        this.quest = _quest;
        this.selected = _selected;
        this.shiftLeft = _shiftLeft;

        this.storeEvent = false;
    }
}
