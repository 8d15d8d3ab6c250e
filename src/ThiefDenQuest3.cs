/// <summary>
/// Adds nothing to QuestBase, so quest lists can tell it by type.
/// </summary>
public class ThiefDenQuest3 : QuestBase
{
}
