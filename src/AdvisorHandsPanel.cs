using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The advisor's hint of a UIShowAdvisorHandPanelEvent: its message, a highlight box around each
/// spot to look at and a hand pointing at each spot to click. Hidden until Show is set; its
/// AdvisorHandsPanelHandler closes it through FireDeathEvents.
/// </summary>
public class AdvisorHandsPanel : InfoPanelBase
{
	protected UIShowAdvisorHandPanelEvent showEvent;

	protected TextMeshBase msgText;
	protected List<SpriteBase> highlightBoxes = new List<SpriteBase>();
	protected List<SpriteBase> hands = new List<SpriteBase>();

	protected bool show;
	protected bool alreadyShown;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	public static AdvisorHandsPanel CreateNew(UIShowAdvisorHandPanelEvent _event)
	{
		GameObject newPanel = new GameObject();
		AdvisorHandsPanel panel = (AdvisorHandsPanel)newPanel.AddComponent(typeof(AdvisorHandsPanel));
		panel.showEvent = _event;
		panel.PopulatePanel();
		panel.Show = false;
		return panel;
	}

	/// <summary>
	/// Setting it true shows the panel; the first time, it also fires the event's onShow events.
	/// </summary>
	public bool Show
	{
		get { return show; }
		set
		{
			show = value;
			Visible = value;
			if (value && !alreadyShown)
			{
				alreadyShown = true;
				FireEvents(showEvent.onShowFireEventList);
			}
		}
	}

	public bool AlreadyShown
	{
		get { return alreadyShown; }
	}

	public TypeWrapper QuestType
	{
		get { return showEvent.questType; }
	}

	/// <summary>
	/// Queues the event's onClose events and destroys the panel.
	/// </summary>
	public void FireDeathEvents()
	{
		FireEvents(showEvent.onCloseFireEventList);
		Destroy();
	}

	protected void FireEvents(List<GameEvent> _events)
	{
		if (_events == null)
		{
			return;
		}
		foreach (GameEvent gameEvent in _events)
		{
			if (gameEvent != null)
			{
				EventManager.AddEvent(gameEvent);
			}
		}
	}

	/// <summary>
	/// The panel lies over the whole view, so the event's positions are world positions.
	/// </summary>
	protected override void PopulatePanel()
	{
		// Over the kingdom and the splash screen, behind the pop-ups.
		transform.position = new Vector3(0f, 0f, -12f);

		if (showEvent.highlightBoxes != null)
		{
			foreach (Vector4 box in showEvent.highlightBoxes)
			{
				// A box is (x, y, width, height): its bottom-left corner and its size.
				SpriteBase boxSprite = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite(
					"textures/UI/panels/BPanelSheet01", new Vector4(202, 2, 230, 54), box.z, box.w,
					12, 12, 26, 26);
				AddChild(boxSprite);
				boxSprite.transform.localPosition = new Vector3(box.x, box.y, -0.1f);
				highlightBoxes.Add(boxSprite);
			}
		}

		if (showEvent.handPositions != null)
		{
			foreach (Vector3 handPos in showEvent.handPositions)
			{
				// A hand's (x, y) is the bottom-left corner of its sprite; its z is not used.
				SpriteBase hand = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/AdvisorHand", 64, 64, 2f, 2f);
				AddChild(hand);
				hand.transform.localPosition = new Vector3(handPos.x, handPos.y, -0.3f);
				hands.Add(hand);
			}
		}

		// The message's (x, y) is its top-left corner, on a paper sized to it.
		msgText = TextMeshBase.CreateNew("fonts/DDCalli_18");
		AddChild(msgText);
		msgText.DefaultColor = new Color(0.24f, 0.12f, 0f);
		msgText.Width = 8f;
		msgText.Text = showEvent.message;
		msgText.transform.localPosition = new Vector3(showEvent.messagePos.x, showEvent.messagePos.y, -0.5f);

		SpriteBase paper = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(msgText.Width + 0.6f, msgText.Height + 0.6f, 0);
		AddChild(paper);
		paper.transform.localPosition = new Vector3(showEvent.messagePos.x - 0.3f, showEvent.messagePos.y - msgText.Height - 0.3f, -0.4f);
	}
}
