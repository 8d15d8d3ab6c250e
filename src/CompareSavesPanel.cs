using UnityEngine;

/// <summary>
/// Pop-up for a save conflict: shows the order stamps of the save on this computer and of the one
/// in the cloud, and lets the player keep one. Keeping the local save saves it again, numbered
/// after the cloud's; taking the cloud's loads it in place of the local one. Both buttons also
/// close the panel.
/// </summary>
public class CompareSavesPanel : InfoPanelBase
{
	public TextMeshBase msgText;
	public PaperTextButton localButton;
	public PaperTextButton webButton;

	protected SaveData localSave;
	public SaveData webSave;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();

		// Never removed automatically; it goes away only through its close event.
		RemoveOn = RemoveOnEnum.Never;
	}

	public static CompareSavesPanel CreateNew(SaveData _local, SaveData _web)
	{
		GameObject pn = new GameObject();
		CompareSavesPanel panel = (CompareSavesPanel)pn.AddComponent(typeof(CompareSavesPanel));

		panel.localSave = _local;
		panel.webSave = _web;
		panel.PopulatePanel();
		panel.RefreshPanel();

		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));

		return panel;
	}

	protected override void PopulatePanel()
	{
		string profileName = InfoCarrier.GetInfoCarrier().ProfileName;

		SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(12f, 6f, 2));
		// Centred in the view, in front of the other panels.
		transform.position = new Vector3(40f / 3f - Width / 2f, 10f - Height / 2f, -15f);

		msgText = TextMeshBase.CreateNew("fonts/DDCalli_18");
		AddChild(msgText);
		msgText.DefaultColor = new Color(0.24f, 0.12f, 0f);
		msgText.Width = Width - 1f;
		msgText.transform.localPosition = new Vector3(0.5f, Height - 0.5f, -0.1f);

		localButton = PaperTextButton.CreateNew(5f, 1f, "Keep local save", 2, "fonts/DDCalli_18");
		AddChild(localButton);
		localButton.transform.localPosition = new Vector3(0.5f, 0.5f, -0.2f);
		localButton.AddEvent(MouseEventType.mouseRelease, typeof(SaveKingdomEvent), profileName, typeof(CompareSavesPanel));
		localButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), this);

		webButton = PaperTextButton.CreateNew(5f, 1f, "Take cloud save", 2, "fonts/DDCalli_18");
		AddChild(webButton);
		webButton.transform.localPosition = new Vector3(Width - webButton.Width - 0.5f, 0.5f, -0.2f);
		webButton.AddEvent(MouseEventType.mouseRelease, typeof(LoadAlternateSaveEvent), profileName, webSave);
		webButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), this);
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();

		msgText.Text = "The save on this computer and the save in the cloud differ.\n" +
			"This computer: save number " + localSave.OrderStamp + "\n" +
			"Cloud: save number " + webSave.OrderStamp;

		Visible = true;
	}
}
