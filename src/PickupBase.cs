/// <summary>
/// Something lying in a grid cell that the player can pick up or interact with.
/// </summary>
public class PickupBase
{
    public int xGridPos;
    public int yGridPos;
}
