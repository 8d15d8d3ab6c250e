using UnityEngine;

/// <summary>
/// A small panel in the top right corner of the view that shows whether the game is online, from
/// InfoCarrier.Online, as of its last RefreshPanel.
/// </summary>
public class ConnStatusPanel : InfoPanelBase
{
	protected TextMeshBase statusText;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	public static ConnStatusPanel CreateNew()
	{
		GameObject newPanel = new GameObject();
		ConnStatusPanel panel = (ConnStatusPanel)newPanel.AddComponent(typeof(ConnStatusPanel));
		panel.PopulatePanel();
		panel.RefreshPanel();
		return panel;
	}

	protected override void PopulatePanel()
	{
		SetBackground(SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(3f, 1f, 0));
		// In front of the splash screen, behind the pop-ups.
		transform.position = new Vector3(80f / 3f - Width - 0.2f, 20f - Height - 0.2f, -9f);

		statusText = TextMeshBase.CreateNew("fonts/DDCalli_15");
		AddChild(statusText);
		statusText.DefaultColor = new Color(0.24f, 0.12f, 0f);
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();

		statusText.Text = InfoCarrier.GetInfoCarrier().Online ? "Online" : "Offline";
		// Centred; the text's position is its top-left corner.
		statusText.transform.localPosition = new Vector3(Width / 2f - statusText.Width / 2f, Height / 2f + statusText.Height / 2f, -0.1f);
	}
}
