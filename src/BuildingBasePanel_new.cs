/// <summary>
/// A town building's panel, which holds its sub-panels; the buildings are not in this part of the game.
/// </summary>
public class BuildingBasePanel_new : InfoPanelBase
{
}
