/*
 * Event holding a chosen race Type and its display name, with storeEvent false; ToString uses the
 * Type's Name rather than raceName, and has its own message when the Type is null.
 */
using System;

public class RaceChoiceEvent : GameEvent
{
    public Type raceChoice;
    public string raceName;

    public RaceChoiceEvent(Type _raceChoice, string _raceName)
    {
        this.raceChoice = _raceChoice;
        this.raceName = _raceName;

        this.storeEvent = false;
    }

    public override string ToString()
    {
        if (this.raceChoice == null)
        {
            return base.ToString() + "You chose no race at all?";
        }
        return base.ToString() + "You chose " + this.raceChoice.Name;
    }
}
