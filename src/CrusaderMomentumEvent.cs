/*
 * Event with no data of its own; only its type carries meaning.
 */
using UnityEngine;


public class CrusaderMomentumEvent : GameEvent
{
    public CrusaderMomentumEvent()
    {
    }
}
