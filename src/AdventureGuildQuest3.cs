/// <summary>
/// Adds no members to QuestBase, so everything it does comes from its base.
/// </summary>
public class AdventureGuildQuest3 : QuestBase
{
}
