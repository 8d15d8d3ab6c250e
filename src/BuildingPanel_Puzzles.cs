/// <summary>
/// A building's puzzle sub-panel; the buildings are not in this part of the game.
/// </summary>
public class BuildingPanel_Puzzles : BuildingPanel_Base
{
}
