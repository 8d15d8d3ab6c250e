/*
 * Wraps a clicked grid position in a game event, sets storeEvent to false, and prints the
 * coordinates in ToString.
 */
using UnityEngine;

public class GridClickEvent : GameEvent {
    public GridPos mousePos;

    public GridClickEvent(GridPos _mousePos) {
        mousePos = _mousePos;
        storeEvent = false;
    }

    public override string ToString() {
        return base.ToString()+" Clicked at x: " + mousePos.x + " y: "+ mousePos.y;
    }
}
