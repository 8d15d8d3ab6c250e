using System.Collections.Generic;

/// <summary>
/// The interface's own events: the pop-up panels (the newest in front, the others behind it until
/// it closes), the slide selectors' arrows and the scrolling groups' bars. It also holds the
/// connection status panel.
/// </summary>
public class InterfaceManager : GameEventHandler
{
	// The registered pop-ups, the one in front last.
	protected List<InfoPanelBase> popupPanels = new List<InfoPanelBase>();
	protected ConnStatusPanel connStatusPanel;

	public InterfaceManager()
		: base(100)
	{
		typeList.Add(typeof(UIRegisterPopupPanelEvent));
		typeList.Add(typeof(UIClosePanelEvent));
		typeList.Add(typeof(SlideChangeEvent));
		typeList.Add(typeof(ScrollbarMouseEvent));

		connStatusPanel = ConnStatusPanel.CreateNew();
	}

	public ConnStatusPanel ConnStatusPanel
	{
		get { return connStatusPanel; }
	}

	public List<InfoPanelBase> PopupPanels
	{
		get { return popupPanels; }
	}

	public void ProcessGameEvent(UIRegisterPopupPanelEvent _event)
	{
		popupPanels.Remove(_event.panel);
		// Destroyed panels compare equal to null.
		popupPanels.RemoveAll(delegate(InfoPanelBase _panel) { return _panel == null; });
		foreach (InfoPanelBase panel in popupPanels)
		{
			panel.IsBehind = true;
		}
		popupPanels.Add(_event.panel);
		_event.panel.IsBehind = false;
	}

	/// <summary>
	/// Destroys the panel and brings the pop-up behind it to the front.
	/// </summary>
	public void ProcessGameEvent(UIClosePanelEvent _event)
	{
		DDGameObject panel = _event.panel as DDGameObject;
		if (panel != null)
		{
			panel.Destroy();
		}
		popupPanels.RemoveAll(delegate(InfoPanelBase _panel) { return _panel == null || (object)_panel == _event.panel; });
		if (popupPanels.Count > 0)
		{
			popupPanels[popupPanels.Count - 1].IsBehind = false;
		}
	}

	public void ProcessGameEvent(SlideChangeEvent _event)
	{
		_event.parent.ChangeSelection(_event.change);
	}

	public void ProcessGameEvent(ScrollbarMouseEvent _event)
	{
		if (_event.clickDown)
		{
			_event.parent.ScrollbarStep();
		}
	}
}
