/// <summary>
/// Ties an advisor panel to game events: it shows the panel whenever no toasts are showing,
/// destroys it when the matching quest completes, and, when a close-type event arrives after the
/// panel was shown, unregisters itself and fires the panel's death events.
/// </summary>
public class AdvisorHandsPanelHandler : GameEventHandler
{
	protected AdvisorHandsPanel panel;
	protected System.Type closeType;

	public AdvisorHandsPanelHandler(AdvisorHandsPanel _panel, TypeWrapper _myType)
		: base(1000)
	{
		panel = _panel;
		closeType = _myType.Type;
		// With a null type, no close event is subscribed, so only toast removal and quest
		// completion reach this handler.
		if (_myType.Type != null)
		{
			typeList.Add(_myType.Type);
		}
		typeList.Add(typeof(UIToastRemoveEvent));
		typeList.Add(typeof(QuestCompleteEvent));
		if (!KingdomManager.toastManager.ShowingToasts)
		{
			panel.Show = true;
		}
	}

	public void ProcessGameEvent(QuestCompleteEvent _event)
	{
		if (panel != null && _event.questType.Type == panel.QuestType.Type)
		{
			panel.Destroy();
		}
	}

	public void ProcessGameEvent(UIToastRemoveEvent _event)
	{
		if (!KingdomManager.toastManager.ShowingToasts)
		{
			panel.Show = true;
		}
	}

	public void ProcessGameEvent(GameEvent _event)
	{
		// The exact-type comparison means subclasses of the close type never close the panel.
		if (_event.GetType() == closeType && panel.AlreadyShown)
		{
			EventManager.RemoveHandler(this);
			panel.FireDeathEvents();
		}
	}
}
