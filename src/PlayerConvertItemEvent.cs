public class PlayerConvertItemEvent : GameEvent
{
    public PlayerObject player;
    public InventoryItem item;
    public int conversionAmount;

    public PlayerConvertItemEvent(PlayerObject _player, InventoryItem _item)
    {
        player = _player;
        item = _item;
        // Amount is fixed when the event is built, and ToString reports it.
        conversionAmount = _item.ConversionValue;
    }

    public override string ToString()
    {
        return base.ToString() + item.Name + " converted for " + conversionAmount;
    }
}
