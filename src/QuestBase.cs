/// <summary>
/// Empty base of quests; QuestManager and QuestCompleteEvent keep quests by type.
/// </summary>
public class QuestBase
{
}
