using UnityEngine;

/// <summary>
/// Tells which side panel an object (such as its background) belongs to.
/// </summary>
public class KingdomSidePanel_Attach : MonoBehaviour
{
	public KingdomSidePanel_Base Panel;
}
