/// <summary>
/// Base of the enemies, holding only a name that subclasses can set directly.
/// </summary>
public class EnemyBase
{
    protected string name;

    public string Name
    {
        get { return name; }
        set { name = value; }
    }
}
