/*
 * Shows a single message on a paper background sized to the text, centred and registered as a
 * popup by CreateNew. Setting Message stores the text and reruns RefreshPanel, which rebuilds the
 * background, recentres the panel and makes it visible, so msgText must already exist from
 * PopulatePanel.
 */
using UnityEngine;

public class ConvertInfoPanel : InfoPanelBase
{
   public TextMeshBase msgText;

   public string message;
   public int width;

   public string Message
   {
      get { return message; }
      set
      {
         message = value;
         RefreshPanel();
      }
   }

   protected override void SetupDDGameObject()
   {
      base.SetupDDGameObject();

      RemoveOn = RemoveOnEnum.Never;
   }

   public static ConvertInfoPanel CreateNew(string _message)
   {
      GameObject pn = new GameObject();
      ConvertInfoPanel panel = (ConvertInfoPanel)pn.AddComponent(typeof(ConvertInfoPanel));

      panel.message = _message;
      panel.PopulatePanel();

      panel.RefreshPanel();

      EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));


      return panel;
   }

   protected override void PopulatePanel()
   {
      this.transform.position = new Vector3(11f / 2, 10f / 2, -15f);

      msgText = TextMeshBase.CreateNew("fonts/DDCalli_18");
      msgText.DefaultColor = new Color(0.24f,0.12f,0.00f);
      this.AddChild(msgText);

      float leftMargin = 0.55f;
      msgText.transform.localPosition = new Vector3(leftMargin, 0.45f, -2f);
   }
   public override void RefreshPanel()
   {
      base.RefreshPanel();

      msgText.Text = message;

      float bgWidth = msgText.Width;
      // The background is 0.9 wider and 1 taller than the text, with the sprite built fresh on
      // each refresh.
      SpriteBase bgSprite = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(bgWidth + 0.9f, msgText.Height + 1f, 3);

      SetBackground(bgSprite);

      this.transform.position = new Vector3(13f - Width / 2, 10f - Height / 2, transform.position.z);

      // Centres the text vertically in the background: text height 1 and background height 2 give
      // y = 1 + (2 - 1) / 2 = 1.5.
      msgText.transform.localPosition = new Vector3(0.4f, msgText.Height + (backGround.Height - msgText.Height) / 2, -1f);

      this.Visible = true;
   }
}
