/// <summary>
/// Holds the player's grid cell, health, piety and resistance cap as plain properties. Each setter
/// stores its value unchecked, so nothing keeps health or the cap in range. UIPlayerDamageEvent
/// carries an instance to refresh shown stats.
/// </summary>
public class PlayerObject
{
    private int gridPosX;
    private int gridPosY;
    private int health;
    private int piety;
    private int maxResistance;

    public int GridPosX
    {
        get { return gridPosX; }
        set { gridPosX = value; }
    }

    public int GridPosY
    {
        get { return gridPosY; }
        set { gridPosY = value; }
    }

    public int Health
    {
        get { return health; }
        set { health = value; }
    }

    public int Piety
    {
        get { return piety; }
        set { piety = value; }
    }

    /// <summary>
    /// The highest resistance in percent that the player can reach.
    /// </summary>
    public int MaxResistance
    {
        get { return maxResistance; }
        set { maxResistance = value; }
    }
}
