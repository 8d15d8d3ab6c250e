using System;

/// <summary>
/// Holds a type so it can be saved by name: TypeString is the type's name, and setting it finds
/// the type of that name in the game's assembly (null when there is none).
/// </summary>
public class TypeWrapper
{
    private Type type;

    public TypeWrapper()
    {
        type = null;
    }

    public TypeWrapper(Type _type)
    {
        type = _type;
    }

    public Type Type
    {
        get { return type; }
        set { type = value; }
    }

    /// <summary>
    /// Empty when no type is held.
    /// </summary>
    public string TypeString
    {
        get
        {
            if (type == null) return string.Empty;
            return type.Name;
        }
        set
        {
            if (string.IsNullOrEmpty(value)) type = null;
            else type = typeof(TypeWrapper).Assembly.GetType(value);
        }
    }
}
