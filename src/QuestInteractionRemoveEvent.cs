/// <summary>
/// Event carrying the one QuestInteraction it concerns, set at construction.
/// </summary>
public class QuestInteractionRemoveEvent : GameEvent
{
    public QuestInteraction quest;

    public QuestInteractionRemoveEvent(QuestInteraction _quest)
    {
        quest = _quest;
    }
}
