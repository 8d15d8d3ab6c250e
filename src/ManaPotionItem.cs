/// <summary>
/// An inventory item kind that declares nothing of its own.
/// </summary>
public class ManaPotionItem : InventoryItem
{
}
