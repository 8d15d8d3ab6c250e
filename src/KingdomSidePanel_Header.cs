/*
 * Builds the header panel at the top of the kingdom side info panel, showing the current profile
 * name, a short blurb and a button to change profile. CreateNew attaches the component to a new
 * GameObject, links it to its parent and then runs PopulatePanel before RefreshPanel. RefreshPanel
 * needs the text objects that PopulatePanel creates. PopulatePanel first works out Height and then
 * places every child relative to it.
 */
using UnityEngine;

public class KingdomSidePanel_Header : KingdomSidePanel_Base
{
	protected TextMeshBase titleText;
	protected TextMeshBase titleText2;
	
	protected TextMeshBase descText;
	
	protected SpriteBase buildingPortrait;

	protected PaperTextButton closeButton;

    /// <summary>
    /// The setter stores 19 minus Height whatever value is assigned, so the header's target
    /// position depends only on its own height.
    /// </summary>
    public override float TargetY
    {
        get
        {
            return base.TargetY;
        }
        set
        {
            base.TargetY = 19 - base.Height;
        }
    }

    public static KingdomSidePanel_Header CreateNew(KingdomSideInfoPanel _parent)
    {
		GameObject newPanel = new GameObject();
		// The parent is set before PopulatePanel and RefreshPanel run.
		KingdomSidePanel_Header panel = (KingdomSidePanel_Header)newPanel.AddComponent(typeof(KingdomSidePanel_Header));
		panel.parent = _parent;
        panel.PopulatePanel();
        panel.RefreshPanel();
        return panel;
    }

	protected override void PopulatePanel()
	{
		titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
		AddChild(titleText);
		titleText.DefaultColor = new Color(0.24f,0.12f,0);
		titleText.Text = textManager.GetText("Kingdom_profile");
		titleText.Width = 6f;
		
		titleText2 = TextMeshBase.CreateNew("fonts/PortCred_28");
		AddChild(titleText2);
		titleText2.DefaultColor = new Color(0.24f,0.12f,0);
		// The profile name is read here and read again in RefreshPanel, so a change of profile
		// shows after a refresh.
		titleText2.Text = InfoCarrier.GetInfoCarrier().ProfileName;
		titleText2.Width = 6f;


		descText = TextMeshBase.CreateNew("fonts/Arial 24");
		AddChild(descText);
		descText.DefaultColor = new Color(0.24f,0.12f,0);
		descText.Text = textManager.GetText("Kingdom_profile_blurb");
		descText.Width = 6f;


		PaperTextButton changeButton = PaperTextButton.CreateNew(5f, 0.8f, textManager.GetText("Kingdom_profile_change"), 1, "fonts/DDcalli_15");
		AddChild(changeButton);
		changeButton.ToolTip = textManager.GetText("Kingdom_profile_change_tooltip");
		// Both events go on the same release, so a single click opens the profile panel and also
		// sends the music event.
		changeButton.AddEvent(MouseEventType.mouseRelease, typeof(UILoadProfilePanelEvent));
		changeButton.AddEvent(MouseEventType.mouseRelease, typeof(MusicReturnToProfilesEvent));

		// Height has to be known before anything is placed, because every y position below counts
		// down from it.
		Height = titleText.Height + 0.5f + descText.Height + 0.4f + changeButton.Height + 0.2f;
		Width = baseWidth;

		ClearBackground();
		SpriteBase paper = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, 20f, 3);
		AddChild(paper);
		// The paper sprite is 20 units tall and is shifted down by 20 minus Height. With Height 4,
		// its offset is -16.
		paper.transform.localPosition = new Vector3(0,-20 + Height,0);


		// The attach component and the collider let the paper sprite refer back to this panel.
		KingdomSidePanel_Attach attach = (KingdomSidePanel_Attach)paper.gameObject.AddComponent(typeof(KingdomSidePanel_Attach));
		paper.gameObject.AddComponent(typeof(BoxCollider));
		attach.Panel = this;


		titleText.gameObject.transform.localPosition = new Vector3(Width/2 - titleText.Width/2,Height - 0.3f,-0.1f);
		// Each item is placed below the one above it. With Height 5 and a title height of 0.5, the
		// title sits at 4.7 and the profile name at 4.7 - 0.5 - 0.1 = 4.1.
		titleText2.gameObject.transform.localPosition = new Vector3(Width/2 - titleText2.Width/2,titleText.gameObject.transform.localPosition.y - titleText.Height - 0.1f,-0.1f);
		changeButton.transform.localPosition = new Vector3(Width/2 - changeButton.Width/2,titleText2.gameObject.transform.localPosition.y - titleText2.Height - 0.2f - changeButton.Height,-0.25f);
		descText.gameObject.transform.localPosition = new Vector3(Width/2 - descText.Width/2,changeButton.transform.localPosition.y - 0.3f,-0.1f);
		descText.NormalisePosition();


		SpriteBase divider = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01",new Vector4(2,875,208,929),6.866667f,1.8f);
		AddChild(divider);
		divider.transform.localPosition = new Vector3(Width/2 -divider.Width/2 - 0.1f,descText.transform.localPosition.y - descText.Height - 0.2f,-0.05f);

	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		
		titleText2.Text = InfoCarrier.GetInfoCarrier().ProfileName;
		// Centring again uses the title's position, so this depends on PopulatePanel having placed
		// titleText first.
		titleText2.gameObject.transform.localPosition = new Vector3(Width/2 - titleText2.Width/2,titleText.gameObject.transform.localPosition.y - titleText.Height - 0.1f,-0.1f);
		
	}
}
