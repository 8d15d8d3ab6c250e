/*
 * Event asking to turn glow on or off for buildings of one Type, with storeEvent set false.
 */
using System;

public class BuildingSetGlowEvent : GameEvent
{
    public Type buildingType;
    public bool glowOn;

    public BuildingSetGlowEvent(Type _buildingType, bool _glowOn)
    {
        this.buildingType = _buildingType;
        this.glowOn = _glowOn;

        this.storeEvent = false;
    }
}
