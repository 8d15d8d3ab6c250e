/*
 * Event carrying a monster Type wrapped in a TypeWrapper and an integer value; the parameterless
 * constructor plus the MonsterType and Value properties let it be built empty and filled in.
 */
using System;

public class MonsterTrophySalesEvent : GameEvent
{
    public TypeWrapper monsterType = null;
    public int myValue = 0;

    /// <summary>
    /// Leaves monsterType null, myValue 0 and storeEvent as the base class has it; only the
    /// two-argument constructor sets storeEvent false.
    /// </summary>
    public MonsterTrophySalesEvent()
    {
        // for saving
    }

    public MonsterTrophySalesEvent(Type _monsterType, int _value)
    {
        this.monsterType = new TypeWrapper(_monsterType);
        this.myValue = _value;

        this.storeEvent = false;
    }

    public TypeWrapper MonsterType
    {
        get
        {
            return this.monsterType;
        }
        set
        {
            this.monsterType = value;
        }
    }
    public int Value
    {
        get
        {
            return this.myValue;
        }
        set
        {
            this.myValue = value;
        }
    }

}
