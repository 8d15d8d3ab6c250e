/// <summary>
/// Event naming a GridLevel and one cell in it, given as separate x and y integers.
/// </summary>
public class PartiallyRevealEvent : GameEvent
{
    public GridLevel grid;
    public int xGridPos;
    public int yGridPos;

    public PartiallyRevealEvent(GridLevel _grid, int _xGridPos, int _yGridPos)
    {
        this.grid = _grid;
        this.xGridPos = _xGridPos;
        this.yGridPos = _yGridPos;
    }
}
