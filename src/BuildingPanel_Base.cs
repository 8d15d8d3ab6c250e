/// <summary>
/// Base of a town building's sub-panels; the buildings are not in this part of the game.
/// </summary>
public class BuildingPanel_Base : InfoPanelBase
{
}
