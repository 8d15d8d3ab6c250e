/// <summary>
/// Declares no members; BuildingBase declares none either, so it carries no state or behaviour.
/// </summary>
public class DungeonBuildingBase : BuildingBase
{
}
