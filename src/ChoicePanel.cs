using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pop-up with a message, its icon and a row of buttons under them; every button also closes the
/// panel. The background is sized to the contents and the panel is centred in the view.
/// </summary>
public class ChoicePanel : InfoPanelBase
{
	public TextMeshBase msgText;
	public SpriteBase icon;
	public List<ButtonBase> buttons;
	public ImageAlign imageAlign;

	public string message;
	protected float margin = 0.5f;
	// The message wraps to this width.
	protected float messageWidth = 12f;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();

		// Never removed automatically; it goes away only through its close event.
		RemoveOn = RemoveOnEnum.Never;
	}

	public static ChoicePanel CreateNew(string _message, List<ButtonBase> _buttons, SpriteBase _icon, ImageAlign _imageAlign)
	{
		GameObject pn = new GameObject();
		ChoicePanel panel = (ChoicePanel)pn.AddComponent(typeof(ChoicePanel));

		panel.message = _message;
		panel.buttons = _buttons;
		panel.icon = _icon;
		panel.imageAlign = _imageAlign;
		panel.PopulatePanel();
		panel.RefreshPanel();

		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));

		return panel;
	}

	protected override void PopulatePanel()
	{
		TextDefaultColor = new Color(0.24f, 0.12f, 0f);

		// In front of the other panels, as the confirmation pop-up.
		transform.position = new Vector3(0f, 0f, -15f);

		msgText = TextMeshBase.CreateNew("fonts/DDCalli_18");
		AddChild(msgText);
		msgText.Width = messageWidth;

		if (icon != null)
		{
			AddChild(icon);
		}

		foreach (ButtonBase button in buttons)
		{
			AddChild(button);
			button.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), this);
		}
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();

		// An icon its caller hid stays hidden and takes no room.
		bool iconShown = icon != null && icon.Visible;

		msgText.DefaultColor = TextDefaultColor;
		msgText.Text = message;

		// ImageAlign.left: the icon stands left of the message, top-aligned with it.
		float textLeft = margin;
		float topHeight = msgText.Height;
		if (iconShown)
		{
			textLeft += icon.Width + margin;
			topHeight = Mathf.Max(topHeight, icon.Height);
		}

		float rowWidth = 0f;
		float rowHeight = 0f;
		foreach (ButtonBase button in buttons)
		{
			rowWidth += button.Width;
			rowHeight = Mathf.Max(rowHeight, button.Height);
		}
		rowWidth += margin * Mathf.Max(0, buttons.Count - 1);

		float bgWidth = Mathf.Max(textLeft + msgText.Width, margin + rowWidth) + margin;
		float bgHeight = margin + rowHeight + margin + topHeight + margin;
		SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(bgWidth, bgHeight, 2));

		// Centred in the 26.67 by 20 view, keeping the z set in PopulatePanel.
		transform.position = new Vector3(40f / 3f - Width / 2f, 10f - Height / 2f, transform.position.z);

		if (iconShown)
		{
			icon.transform.localPosition = new Vector3(margin, Height - margin - icon.Height, -0.1f);
		}
		msgText.transform.localPosition = new Vector3(textLeft, Height - margin, -0.1f);

		// The buttons in a row, centred along the bottom.
		float x = Width / 2f - rowWidth / 2f;
		foreach (ButtonBase button in buttons)
		{
			button.transform.localPosition = new Vector3(x, margin, -0.2f);
			x += button.Width + margin;
		}

		Visible = true;
		if (icon != null)
		{
			icon.Visible = iconShown;
		}
	}
}
