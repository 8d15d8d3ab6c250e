/// <summary>
/// Keeps the grid level being played.
/// </summary>
public class GridManager
{
    private GridLevel currentGrid;

    public GridLevel CurrentGrid
    {
        get { return currentGrid; }
        set { currentGrid = value; }
    }
}
