/*
 * Event holding a chosen class Type and its display name, with storeEvent false; ToString uses the
 * Type's Name rather than className, and has its own message when the Type is null.
 */
using System;

public class ClassChoiceEvent : GameEvent
{
    public Type classChoice;
    public string className;

    public ClassChoiceEvent(Type _classChoice, string _className)
    {
        this.classChoice = _classChoice;
        this.className = _className;

        this.storeEvent = false;
    }

    public override string ToString()
    {
        if (this.classChoice == null)
        {
            return base.ToString() + "You chose no class?";
        }
        return base.ToString() + "You chose " + this.classChoice.Name;

    }

}
