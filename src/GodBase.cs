/// <summary>
/// A god's record of three plain fields, each read and written through a property: its name, the
/// latest message it gave, and a sprite number.
/// </summary>
public class GodBase
{
    private string name;
    private string lastMessage;
    private int spriteNumber;

    public string Name
    {
        get { return name; }
        set { name = value; }
    }

    /// <summary>
    /// The latest thing the god said.
    /// </summary>
    public string LastMessage
    {
        get { return lastMessage; }
        set { lastMessage = value; }
    }

    public int SpriteNumber
    {
        get { return spriteNumber; }
        set { spriteNumber = value; }
    }
}
