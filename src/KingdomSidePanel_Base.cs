/// <summary>
/// A panel of the kingdom's side column. TargetY is where the column puts the panel's bottom
/// edge; the column stacks its panels from the top of the view down.
/// </summary>
public class KingdomSidePanel_Base : InfoPanelBase
{
	public KingdomSideInfoPanel parent;

	// The column's width.
	protected float baseWidth = 7.5f;
	protected float targetY;

	public virtual float TargetY
	{
		get { return targetY; }
		set { targetY = value; }
	}
}
