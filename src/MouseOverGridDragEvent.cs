/// <summary>
/// Event giving the grid cells a mouse drag ran from and to, plus an isSpoof flag the two-argument
/// form sets false; both forms set storeEvent false, and a drag from (2,3) to (4,3) prints "...
/// mouse dragged from grid block x: 2 y: 3 to grid block x: 4 y: 3".
/// </summary>
public class MouseOverGridDragEvent : GameEvent
{
    public GridPos gridPosFrom;
    public GridPos gridPosTo;
    public bool isSpoof;

    public MouseOverGridDragEvent(GridPos _gridPosFrom, GridPos _gridPosTo)
    {
        this.gridPosFrom = _gridPosFrom;
        this.gridPosTo = _gridPosTo;
        this.isSpoof = false;
        this.storeEvent = false;
    }

    public MouseOverGridDragEvent(GridPos _gridPosFrom, GridPos _gridPosTo, bool _isSpoof)
    {
        this.gridPosFrom = _gridPosFrom;
        this.gridPosTo = _gridPosTo;
        this.isSpoof = _isSpoof;
        this.storeEvent = false;
    }

    public override string ToString()
    {
        return (base.ToString() + " mouse dragged from grid block x: " + this.gridPosFrom.x + " y: " + this.gridPosFrom.y + " to grid block x: " + this.gridPosTo.x + " y: " + this.gridPosTo.y);
    }

}
