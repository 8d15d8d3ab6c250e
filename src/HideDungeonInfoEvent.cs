/*
 * Event with no data; the constructor only sets storeEvent false.
 */
using UnityEngine;


public class HideDungeonInfoEvent : GameEvent
{
    public HideDungeonInfoEvent()
    {
        this.storeEvent = false;
    }
}
