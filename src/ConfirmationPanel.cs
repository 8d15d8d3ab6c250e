/*
 * Builds a modal yes/no dialog around a message. Each CreateNew overload makes a GameObject
 * carrying this component and stores the message. It then runs PopulatePanel, which creates the
 * text and two buttons, each already wired to post UIClosePanelEvent for this panel. Next it adds
 * the caller's event to Yes, and in the five-argument overload also to No. Finally RefreshPanel
 * sizes and lays out the panel, which is shown and registered with UIRegisterPopupPanelEvent. The
 * message must be set before RefreshPanel reads it, and the buttons exist only after
 * PopulatePanel.
 */
using System.Linq;
using System;
using UnityEngine;

public class ConfirmationPanel : InfoPanelBase
{
   public TextMeshBase msgText;
   public PaperTextButton NoButton;
   public PaperTextButton YesButton;

   public string message;
   /// <summary>
   /// Inset of the message from the left edge, also used twice in the background width formula in
   /// RefreshPanel.
   /// </summary>
   protected float leftMargin = 0.55f;

   protected override void SetupDDGameObject()
   {
      base.SetupDDGameObject();

      RemoveOn = RemoveOnEnum.Never;
   }

   public static ConfirmationPanel CreateNew(string _message, Type _eventType, object[] _eventArgs)
   {
      GameObject pn = new GameObject();
      ConfirmationPanel panel = (ConfirmationPanel)pn.AddComponent(typeof(ConfirmationPanel));

      panel.message = _message;
      panel.PopulatePanel();

      // Yes now carries two mouseRelease events: the close event added in PopulatePanel and the
      // caller's event.
      panel.YesButton.AddEvent(MouseEventType.mouseRelease, _eventType, _eventArgs);

      panel.RefreshPanel();
      panel.Visible = true;

      EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));

      return panel;
   }

   public static ConfirmationPanel CreateNew(string _message, Type _eventTypeYes, object[] _eventArgsYes, Type _eventTypeNo, object[] _eventArgsNo)
   {
      GameObject pn = new GameObject();
      ConfirmationPanel panel = (ConfirmationPanel)pn.AddComponent(typeof(ConfirmationPanel));

      panel.message = _message;
      panel.PopulatePanel();
      
      panel.YesButton.AddEvent(MouseEventType.mouseRelease, _eventTypeYes, _eventArgsYes);
      panel.NoButton.AddEvent(MouseEventType.mouseRelease, _eventTypeNo, _eventArgsNo);

      panel.RefreshPanel();
      panel.Visible = true;

      EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));

      return panel;
   }

   protected override void PopulatePanel()
   {
      this.TextDefaultColor = Color.black;

      // Only the z of -15 lasts; RefreshPanel replaces x and y with a centred position and keeps
      // this z.
      this.transform.position = new Vector3(11f / 2, 8f / 2, -15f);

      msgText = TextMeshBase.CreateNew();
      msgText.DefaultColor = TextDefaultColor;
      this.AddChild(msgText);
      msgText.transform.localPosition = new Vector3(leftMargin, 0.45f, -1f);

      NoButton = PaperTextButton.CreateNew(3f, 1f, "No", 2, "fonts/DDCalli_18");
      AddChild(NoButton);
      NoButton.transform.localPosition = new Vector3(5f, 0.5f, -2f);
      NoButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this });

      YesButton = PaperTextButton.CreateNew(3f, 1f, "Yes", 2, "fonts/DDCalli_18");
      AddChild(YesButton);
      YesButton.transform.localPosition = new Vector3(1f, 0.5f, -2f);
      YesButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this });


   }
   public override void RefreshPanel()
   {
      base.RefreshPanel();

      msgText.DefaultColor = TextDefaultColor;
      msgText.Text = message;

      Debug.Log(message);
      Debug.Log(TextDefaultColor.ToString());

      msgText.DefaultColor = TextDefaultColor;

      Vector3 msgSize = new Vector3(msgText.Width, msgText.Height, 0f);

      // Fits the wider of the message and both buttons plus one margin, then adds a margin on each
      // side: message width 4, buttons 3 each and margin 0.55 give max(4, 6.55) + 1.1 = 7.65.
      float bgWidth = Mathf.Max(msgSize.x, NoButton.Width + YesButton.Width + leftMargin) + leftMargin * 2;
      float bgHeight = msgSize.y + 3f;

      this.SetBackground(12, "textures/UI/panels/speechBubble", new Vector4(0f, 0f, 32f, 32f), bgWidth, bgHeight);

      // Re-centred in the view after resizing, keeping the z set in PopulatePanel.
      this.transform.position = new Vector3(40f / 3f - Width / 2, 10f - Height / 2, transform.position.z);

      msgText.transform.localPosition = new Vector3(0.55f, Height - 0.5f, -1f);

      // No is right-aligned 1 unit from the edge and Yes left-aligned at 1; with width 7.65 and a
      // 3-wide button, No sits at x 3.65.
      NoButton.transform.localPosition = new Vector3(Width - NoButton.Width - 1f, 0.5f, -2f);
      YesButton.transform.localPosition = new Vector3(1f, 0.5f, -2f);
   }
}
