/// <summary>
/// The static access point to the player and the grids of the dungeon being played; both are null
/// outside a dungeon.
/// </summary>
public class GameManager
{
    public static PlayerObject player;
    public static GridManager gridManager;
}
