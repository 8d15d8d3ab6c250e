/// <summary>
/// Holds stand-in boon effects only to show their icons on information panels; it belongs to no
/// entity and no object.
/// </summary>
public class BoonEffectManager : EffectManager
{
    public BoonEffectManager() : base(EffectFlags.None, null)
    {
    }
}
