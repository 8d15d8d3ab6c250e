/// <summary>
/// An item a player can carry. ConversionValue is what converting the item gives; the three
/// virtual steps run as it enters the inventory, leaves it, and is used.
/// </summary>
public class InventoryItem
{
    public int value;
    public string spriteName;
    public string description;
    public string explanation;
    public bool showCodex;
    public InventoryItemType itemType;

    protected string name;
    protected int conversionValue;

    /// <summary>
    /// For the item types that set their own values.
    /// </summary>
    protected InventoryItem()
    {
        showCodex = true;
    }

    public InventoryItem(int _value, int _conversionValue, string _name, string _spriteName, InventoryItemType _itemType)
    {
        value = _value;
        conversionValue = _conversionValue;
        name = _name;
        spriteName = _spriteName;
        itemType = _itemType;
        description = string.Empty;
        explanation = string.Empty;
        showCodex = true;
    }

    public string Name
    {
        get { return name; }
        set { name = value; }
    }

    public int ConversionValue
    {
        get { return conversionValue; }
        set { conversionValue = value; }
    }

    public virtual void AddedToInventory(PlayerObject _player)
    {
    }

    public virtual void RemovedFromInventory(PlayerObject _player)
    {
    }

    public virtual void UseItem()
    {
    }
}
