using System.Collections.Generic;

/// <summary>
/// Keeps the types of the quests the player has completed.
/// </summary>
public class QuestManager
{
	public List<System.Type> CompleteQuests = new List<System.Type>();
}
