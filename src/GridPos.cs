/// <summary>
/// A cell of a grid level.
/// </summary>
public class GridPos
{
    public int x;
    public int y;

    public GridPos(int _x, int _y)
    {
        x = _x;
        y = _y;
    }
}
