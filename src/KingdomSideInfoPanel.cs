using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The kingdom's side column at the left of the view: it holds the side panels, stacked from the
/// top of the view down, each below the one added before it.
/// </summary>
public class KingdomSideInfoPanel : InfoPanelBase
{
	protected List<KingdomSidePanel_Base> panels = new List<KingdomSidePanel_Base>();

	public static KingdomSideInfoPanel CreateNew()
	{
		GameObject newPanel = new GameObject();
		KingdomSideInfoPanel panel = (KingdomSideInfoPanel)newPanel.AddComponent(typeof(KingdomSideInfoPanel));
		// In front of the kingdom, behind the pop-ups.
		panel.transform.position = new Vector3(0f, 0f, -5f);
		return panel;
	}

	public void AddPanel(KingdomSidePanel_Base _panel)
	{
		_panel.parent = this;
		AddChild(_panel);
		panels.Add(_panel);

		// A panel may choose its own TargetY in its setter (the header keeps to the top).
		float top = 20f;
		foreach (KingdomSidePanel_Base panel in panels)
		{
			panel.TargetY = top - panel.Height;
			panel.transform.localPosition = new Vector3(0f, panel.TargetY, 0f);
			top = panel.TargetY;
		}
	}
}
