/*
 * Event with no data; the constructor only sets storeEvent false.
 */
using UnityEngine;


public class HideExtraInfoEvent : GameEvent
{
    public HideExtraInfoEvent()
    {
        this.storeEvent = false;
    }
}
