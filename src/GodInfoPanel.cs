/*
 * Builds a panel for one god with a name text and a Worship button, whose release event carries
 * the god to UIGodMenuEvent. CreateNew sets the god, populates the panel, then refreshes it.
 */
using UnityEngine;

public class GodInfoPanel : InfoPanelBase
{
	public TextMeshBase godText;
	public ButtonBase pickButton;
	public GodBase god;

	#region SetUp
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();

		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static GodInfoPanel CreateNew (GodBase _god)
	{
		GameObject ddGameObject = new GameObject();
		GodInfoPanel ddPanel = (GodInfoPanel)ddGameObject.AddComponent(typeof(GodInfoPanel));
		
		// The god must be set before PopulatePanel, which reads its Name and SpriteNumber.
		ddPanel.god = _god;
		
		ddPanel.PopulatePanel();		
		ddPanel.RefreshPanel();
		
		return ddPanel;
	}
	
	protected override void PopulatePanel ()
	{
		godText = TextMeshBase.CreateNew();
		godText.Text = god.Name;
		godText.Width = 6;
		AddChild(godText);
		float TextX = 0.55f;
		godText.transform.localPosition = new Vector3(TextX, Height - 2, -1);
		
		pickButton = TextButton.CreateNew(3, 1, "Worship");
		pickButton.AddEvent(MouseEventType.mouseRelease, typeof(UIGodMenuEvent), god);
		AddChild(pickButton);
		pickButton.transform.localPosition = new Vector3(2.5f, 2, -1);

		tabImageNum = god.SpriteNumber;
	}	
	
	public override void PlayerInteract ()
	{
		base.PlayerInteract ();
		// When enabled, interacting acts the same as releasing the Worship button.
		if (pickButton.ButtonEnabled)
		{
			pickButton.FireEvent(MouseEventType.mouseRelease);
		}
	}
	
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		// This replaces the name set in PopulatePanel, so after CreateNew the text shows the god's
		// last message.
		godText.Text = god.LastMessage;
		Debug.Log ("TEXT CHANGED");
	}



	#endregion

}
