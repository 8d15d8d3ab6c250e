/// <summary>
/// Event carrying a number of items to gamble; ToString leaves that count out.
/// </summary>
public class GambleBackpackEvent : GameEvent
{
    public int numItems = 0;

    public GambleBackpackEvent(int _numItems)
    {
        this.numItems = _numItems;
    }

    public override string ToString()
    {
        return base.ToString() + " Lets GAMBLE!!!";
    }

}
