/*
 * Builds a fixed notice with a sprite background, a localized blurb and one button that posts
 * DungeonDeathExitEvent on release. PlayerInteract fires that button's release event when it is
 * enabled, so interacting acts like clicking it. Unlike the other panels here, CreateNew posts no
 * UIRegisterPopupPanelEvent.
 */
using UnityEngine;

public class DeathPanel: InfoPanelBase
{
   public TextMeshBase exitText;
   public TextMeshBase itemName;
   public SpriteBase itemPortrait;

   public ButtonBase pickButton;

   public DungeonExitInteraction exit;

   protected override void SetupDDGameObject()
   {
      base.SetupDDGameObject();

      RemoveOn = RemoveOnEnum.Never;
   }

   public static DeathPanel CreateNew()
   {
      GameObject pn = new GameObject();
      DeathPanel panel = (DeathPanel)pn.AddComponent(typeof(DeathPanel));

      panel.PopulatePanel();

      panel.RefreshPanel();

      return panel;
   }

   protected override void PopulatePanel()
   {

      SpriteBase background = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29696, 6.9333334f, 9.6f);
      SetBackground(background);

      exitText = TextMeshBase.CreateNew("fonts/DDCalli_18");
      this.AddChild(exitText);
      // Width is fixed before the text is assigned and Height is read only afterwards, so the
      // offset on the placement line uses the blurb's height.
      exitText.Width = 5;
      exitText.Text = textManager.GetText("DungeonDeath_Blurb");
      // The y is 2.2 plus the text height, leaving room for the button placed at y 0.7.
      exitText.transform.localPosition = new Vector3(1.1f, 2.2f + exitText.Height, -0.2f);

      pickButton = PaperTextButton.CreateNew(5.6f, 1.1f, textManager.GetText("DungeonDeath_Button"), 1);
      pickButton.AddEvent(MouseEventType.mouseRelease, typeof(DungeonDeathExitEvent), new object[] { });
      this.AddChild(pickButton);
      pickButton.transform.localPosition = new Vector3(0.55f, 0.7f, -0.2f);
   }

   public override void PlayerInteract()
   {
      base.PlayerInteract();
      if (pickButton.ButtonEnabled)
      {
         pickButton.FireEvent(MouseEventType.mouseRelease);
      }
   }

   public override void RefreshPanel()
   {
      base.RefreshPanel();
   }
}
