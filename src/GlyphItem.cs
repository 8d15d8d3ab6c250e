/// <summary>
/// An inventory item kind that declares no members of its own.
/// </summary>
public class GlyphItem : InventoryItem
{
}
