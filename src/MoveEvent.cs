/*
 * Game event carrying a move's target grid cell plus the player's cell when the event is created.
 */
using UnityEngine;

public class MoveEvent : GameEvent {
    public int xGridPos;
    public int yGridPos;
    public int sourceXGridPos;
    public int sourceYGridPos;

    public MoveEvent(int _xGridPos, int _yGridPos)
    {
        xGridPos = _xGridPos;
        yGridPos = _yGridPos;
        // Read in the constructor, so it records the player's cell at that moment.
        sourceXGridPos = GameManager.player.GridPosX;
        sourceYGridPos = GameManager.player.GridPosY;
    }
}
