/*
 * Builds the settings dialog: a fixed paper background, a title, seven labelled SlideSelector rows
 * and a close button. Each selector gets a dictionary from display text to an event type with its
 * arguments. Its initial key comes from the current value in InfoCarrier or MusicManager, and that
 * string has to equal one of the keys to match a choice. PopulatePanel creates and sizes
 * everything, and RefreshPanel stacks the rows downward from the title. CreateNew runs both in
 * that order, then posts UIRegisterPopupPanelEvent; RefreshPanel also makes the panel visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SettingsPanel : InfoPanelBase
{
   /// <summary>
   /// Title label; RefreshPanel centres it horizontally near the top, and every row is placed in a
   /// chain below it.
   /// </summary>
   public TextMeshBase lblSettings;

   public TextMeshBase lblVolume;

   public TextMeshBase lblEffectsVolume;

   public TextMeshBase lblMusicVolume;

   public TextMeshBase lblRadialSorting;

   public TextMeshBase lblSelectorOpacity;

   public TextMeshBase lblButtonSwap;

   public TextMeshBase lblFilterMode;

   public PaperTextButton btnClose;

   public SlideSelector slideVolume;

   public SlideSelector slideEffectsVolume;

   public SlideSelector slideMusicVolume;

   public SlideSelector slideRadialSorting;

   public SlideSelector slideSelectorOpacity;

   public SlideSelector slideButtonSwap;

   public SlideSelector slideFilterMode;

   /// <summary>
   /// PopulatePanel must run first because RefreshPanel positions the controls it creates.
   /// </summary>
   public static SettingsPanel CreateNew()
   {

      GameObject pn = new GameObject();
      SettingsPanel panel = (SettingsPanel)pn.AddComponent(typeof(SettingsPanel));

      panel.PopulatePanel();

      panel.RefreshPanel();

      EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));

      return panel;
   }


   protected override void PopulatePanel()
   {

      // A fixed 10 by 12 paper sprite, set before the next line reads Width and Height.
      SpriteBase background = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(10f, 12f, 0);
      SetBackground(background);
      // Centres on (40/3, 10) by subtracting half the size: a 10 by 12 panel gets x = 13.33 - 5 =
      // 8.33 and y = 10 - 6 = 4.
      transform.localPosition = new Vector3(40f / 3f - Width / 2, 10f - Height / 2, 0f);

      // The same dark brown serves every label and selector here and the message text in
      // ConvertInfoPanel.
      Color textColor = new Color(0.24f, 0.12f, 0.00f);

      this.lblSettings = TextMeshBase.CreateNew("fonts/DDcalli_32");
      this.AddChild(lblSettings);
      lblSettings.Text = textManager.GetText("Codex_Header_Settings");
      lblSettings.DefaultColor = textColor;
      // Provisional; RefreshPanel repeats this placement after base.RefreshPanel.
      lblSettings.transform.localPosition = new Vector3(this.Width / 2f - lblSettings.Width / 2, this.Height - 0.2f, -0.1f);

      this.lblButtonSwap = TextMeshBase.CreateNew("fonts/PortCred_20");
      lblButtonSwap.Text = textManager.GetText("Codex_Settings_EnemyButton");
      this.AddChild(lblButtonSwap);
      lblButtonSwap.DefaultColor = textColor;

      this.lblVolume = TextMeshBase.CreateNew("fonts/PortCred_20");
      lblVolume.Text = textManager.GetText("Codex_Settings_Volume");
      this.AddChild(lblVolume);
      lblVolume.DefaultColor = textColor;

      this.lblEffectsVolume = TextMeshBase.CreateNew("fonts/PortCred_20");
      lblEffectsVolume.Text = textManager.GetText("Codex_Settings_Volume_Effects");
      this.AddChild(lblEffectsVolume);
      lblEffectsVolume.DefaultColor = textColor;

      this.lblMusicVolume = TextMeshBase.CreateNew("fonts/PortCred_20");
      lblMusicVolume.Text = textManager.GetText("Codex_Settings_Volume_Music");
      this.AddChild(lblMusicVolume);
      lblMusicVolume.DefaultColor = textColor;

      this.lblRadialSorting = TextMeshBase.CreateNew("fonts/PortCred_20");
      lblRadialSorting.Text = textManager.GetText("Codex_Settings_DragMode");
      this.AddChild(lblRadialSorting);
      lblRadialSorting.DefaultColor = textColor;

      this.lblSelectorOpacity = TextMeshBase.CreateNew("fonts/PortCred_20");
      lblSelectorOpacity.Text = textManager.GetText("Codex_Settings_SelectorOpacity");
      this.AddChild(lblSelectorOpacity);
      lblSelectorOpacity.DefaultColor = textColor;

      this.lblFilterMode = TextMeshBase.CreateNew("fonts/PortCred_20");
      lblFilterMode.Text = textManager.GetText("Codex_Settings_FilterMode");
      this.AddChild(lblFilterMode);
      lblFilterMode.DefaultColor = textColor;

      // Only the three volume labels set this width, plus 0.4. The volume selectors get Width -
      // labelMaxWidth - 0.3, so with Width 10 and a widest label of 3 each is 10 - 3.4 - 0.3 = 6.3
      // wide. The other rows use their own label width instead.
      float labelMaxWidth = Mathf.Max(lblVolume.Width, lblEffectsVolume.Width);
      labelMaxWidth = Mathf.Max(labelMaxWidth, lblMusicVolume.Width);
      labelMaxWidth += 0.4f;

      //Volume
      Dictionary<string, KeyValuePair<Type, object[]>> volumeChoices = new Dictionary<string, KeyValuePair<Type, object[]>>();
      // Eleven steps: key n maps to VolumeSetEvent with n / 10 as its single argument, so "7"
      // sends 0.7f.
      volumeChoices.Add("0", new KeyValuePair<Type, object[]>(typeof(VolumeSetEvent), new object[] { 0f }));
      volumeChoices.Add("1", new KeyValuePair<Type, object[]>(typeof(VolumeSetEvent), new object[] { 0.1f }));
      volumeChoices.Add("2", new KeyValuePair<Type, object[]>(typeof(VolumeSetEvent), new object[] { 0.2f }));
      volumeChoices.Add("3", new KeyValuePair<Type, object[]>(typeof(VolumeSetEvent), new object[] { 0.3f }));
      volumeChoices.Add("4", new KeyValuePair<Type, object[]>(typeof(VolumeSetEvent), new object[] { 0.4f }));
      volumeChoices.Add("5", new KeyValuePair<Type, object[]>(typeof(VolumeSetEvent), new object[] { 0.5f }));
      volumeChoices.Add("6", new KeyValuePair<Type, object[]>(typeof(VolumeSetEvent), new object[] { 0.6f }));
      volumeChoices.Add("7", new KeyValuePair<Type, object[]>(typeof(VolumeSetEvent), new object[] { 0.7f }));
      volumeChoices.Add("8", new KeyValuePair<Type, object[]>(typeof(VolumeSetEvent), new object[] { 0.8f }));
      volumeChoices.Add("9", new KeyValuePair<Type, object[]>(typeof(VolumeSetEvent), new object[] { 0.9f }));
      volumeChoices.Add("10", new KeyValuePair<Type, object[]>(typeof(VolumeSetEvent), new object[] { 1f }));

      // Turns the stored level back into a key: VolumeMaster 0.5 becomes 5 and then the string
      // "5", which selects that entry. The text from float ToString must equal a key exactly.
      string initVal = (InfoCarrier.GetInfoCarrier().VolumeMaster * 10f).ToString();
      // All three volume selectors get this same width, so with the right alignment in
      // RefreshPanel their left edges line up.
      this.slideVolume = SlideSelector.CreateNew(volumeChoices, initVal, this.Width - labelMaxWidth - 0.3f, true);
      this.AddChild(slideVolume);
      this.slideVolume.DefaultTextColor = textColor;

      //EffectsVolume
      Dictionary<string, KeyValuePair<Type, object[]>> effectVolumeChoices = new Dictionary<string, KeyValuePair<Type, object[]>>();
      // The same eleven steps for effects, each sending true as a second argument after the level.
      effectVolumeChoices.Add("0", new KeyValuePair<Type, object[]>(typeof(EffectsVolumeSetEvent), new object[] { 0f, true }));
      effectVolumeChoices.Add("1", new KeyValuePair<Type, object[]>(typeof(EffectsVolumeSetEvent), new object[] { 0.1f, true }));
      effectVolumeChoices.Add("2", new KeyValuePair<Type, object[]>(typeof(EffectsVolumeSetEvent), new object[] { 0.2f, true }));
      effectVolumeChoices.Add("3", new KeyValuePair<Type, object[]>(typeof(EffectsVolumeSetEvent), new object[] { 0.3f, true }));
      effectVolumeChoices.Add("4", new KeyValuePair<Type, object[]>(typeof(EffectsVolumeSetEvent), new object[] { 0.4f, true }));
      effectVolumeChoices.Add("5", new KeyValuePair<Type, object[]>(typeof(EffectsVolumeSetEvent), new object[] { 0.5f, true }));
      effectVolumeChoices.Add("6", new KeyValuePair<Type, object[]>(typeof(EffectsVolumeSetEvent), new object[] { 0.6f, true }));
      effectVolumeChoices.Add("7", new KeyValuePair<Type, object[]>(typeof(EffectsVolumeSetEvent), new object[] { 0.7f, true }));
      effectVolumeChoices.Add("8", new KeyValuePair<Type, object[]>(typeof(EffectsVolumeSetEvent), new object[] { 0.8f, true }));
      effectVolumeChoices.Add("9", new KeyValuePair<Type, object[]>(typeof(EffectsVolumeSetEvent), new object[] { 0.9f, true }));
      effectVolumeChoices.Add("10", new KeyValuePair<Type, object[]>(typeof(EffectsVolumeSetEvent), new object[] { 1f, true }));

      // Derived like initVal but from EffectsVolumeMaster; for example 1 becomes "10".
      string initValvol = (InfoCarrier.GetInfoCarrier().EffectsVolumeMaster * 10f).ToString();
      this.slideEffectsVolume = SlideSelector.CreateNew(effectVolumeChoices, initValvol, this.Width - labelMaxWidth - 0.3f, true);
      this.AddChild(slideEffectsVolume);
      this.slideEffectsVolume.DefaultTextColor = textColor;

      //Music Volume
      Dictionary<string, KeyValuePair<Type, object[]>> musicVolumeChoices = new Dictionary<string, KeyValuePair<Type, object[]>>();
      // Music steps send MusicSetGlobalVolumeEvent with only the level.
      musicVolumeChoices.Add("0", new KeyValuePair<Type, object[]>(typeof(MusicSetGlobalVolumeEvent), new object[] { 0f }));
      musicVolumeChoices.Add("1", new KeyValuePair<Type, object[]>(typeof(MusicSetGlobalVolumeEvent), new object[] { 0.1f }));
      musicVolumeChoices.Add("2", new KeyValuePair<Type, object[]>(typeof(MusicSetGlobalVolumeEvent), new object[] { 0.2f }));
      musicVolumeChoices.Add("3", new KeyValuePair<Type, object[]>(typeof(MusicSetGlobalVolumeEvent), new object[] { 0.3f }));
      musicVolumeChoices.Add("4", new KeyValuePair<Type, object[]>(typeof(MusicSetGlobalVolumeEvent), new object[] { 0.4f }));
      musicVolumeChoices.Add("5", new KeyValuePair<Type, object[]>(typeof(MusicSetGlobalVolumeEvent), new object[] { 0.5f }));
      musicVolumeChoices.Add("6", new KeyValuePair<Type, object[]>(typeof(MusicSetGlobalVolumeEvent), new object[] { 0.6f }));
      musicVolumeChoices.Add("7", new KeyValuePair<Type, object[]>(typeof(MusicSetGlobalVolumeEvent), new object[] { 0.7f }));
      musicVolumeChoices.Add("8", new KeyValuePair<Type, object[]>(typeof(MusicSetGlobalVolumeEvent), new object[] { 0.8f }));
      musicVolumeChoices.Add("9", new KeyValuePair<Type, object[]>(typeof(MusicSetGlobalVolumeEvent), new object[] { 0.9f }));
      musicVolumeChoices.Add("10", new KeyValuePair<Type, object[]>(typeof(MusicSetGlobalVolumeEvent), new object[] { 1f }));

      // "10", full volume, is kept when GetMusicManager returns null; otherwise the manager's
      // Volume is scaled by ten like the other sliders.
      string initValMus = "10";
      if (MusicManager.GetMusicManager() != null)
      {
         initValMus = (MusicManager.GetMusicManager().Volume * 10f).ToString();
      }
      // Sized from labelMaxWidth like the other two volume selectors.
      this.slideMusicVolume = SlideSelector.CreateNew(musicVolumeChoices, initValMus,
         this.Width - labelMaxWidth - 0.3f, true);
      this.AddChild(slideMusicVolume);
      this.slideMusicVolume.DefaultTextColor = textColor;

      //Drag Select Mode
      Dictionary<string, KeyValuePair<Type, object[]>> dragModeChoices = new Dictionary<string, KeyValuePair<Type, object[]>>();
      // Keys are localized texts, so the shown choice and the lookup key are one string. Two texts
      // that come back equal would make Dictionary.Add throw.
      dragModeChoices.Add(textManager.GetText("Codex_Settings_DragMode_Off"), new KeyValuePair<Type, object[]>(typeof(ToggleDragModeEvent), new object[] { DragModeEnum.Off }));
      dragModeChoices.Add(textManager.GetText("Codex_Settings_DragMode_Cross"), new KeyValuePair<Type, object[]>(typeof(ToggleDragModeEvent), new object[] { DragModeEnum.Cross }));
      dragModeChoices.Add(textManager.GetText("Codex_Settings_DragMode_Clockwise"), new KeyValuePair<Type, object[]>(typeof(ToggleDragModeEvent), new object[] { DragModeEnum.Clockwise }));


      // Starts on the Off text and switches only for Clockwise or Cross, so any other
      // DragSelectMode value shows Off.
      string dragModeChoice = textManager.GetText("Codex_Settings_DragMode_Off");
      if (InfoCarrier.GetInfoCarrier().DragSelectMode == DragModeEnum.Clockwise)
      {
         dragModeChoice = textManager.GetText("Codex_Settings_DragMode_Clockwise");
      }
      if (InfoCarrier.GetInfoCarrier().DragSelectMode == DragModeEnum.Cross)
      {
         dragModeChoice = textManager.GetText("Codex_Settings_DragMode_Cross");
      }
      // This and the later selectors are sized from their own label, Width - label width - 0.6,
      // rather than from labelMaxWidth.
      slideRadialSorting = SlideSelector.CreateNew(dragModeChoices, dragModeChoice, this.Width - lblRadialSorting.Width - 0.6f, true);

      this.AddChild(slideRadialSorting);
      slideRadialSorting.DefaultTextColor = textColor;

      //Selector Opacity
      Dictionary<string, KeyValuePair<Type, object[]>> selectorChoices = new Dictionary<string, KeyValuePair<Type, object[]>>();
      // Five opacity steps keyed by percentage text.
      selectorChoices.Add("0%", new KeyValuePair<Type, object[]>(typeof(SelectorOpacitySetEvent), new object[] { 0f }));
      selectorChoices.Add("25%", new KeyValuePair<Type, object[]>(typeof(SelectorOpacitySetEvent), new object[] { 0.25f }));
      selectorChoices.Add("50%", new KeyValuePair<Type, object[]>(typeof(SelectorOpacitySetEvent), new object[] { 0.5f }));
      selectorChoices.Add("75%", new KeyValuePair<Type, object[]>(typeof(SelectorOpacitySetEvent), new object[] { 0.75f }));
      selectorChoices.Add("100%", new KeyValuePair<Type, object[]>(typeof(SelectorOpacitySetEvent), new object[] { 1f }));


      // SelectorOpacity 0.75 becomes 75 and then "75%", matching the fourth key; a value off the
      // 25% grid, such as 0.3, gives "30%", which is no key.
      string selectorChoice = (InfoCarrier.GetInfoCarrier().SelectorOpacity * 100f).ToString() + "%";
      this.slideSelectorOpacity = SlideSelector.CreateNew(selectorChoices, selectorChoice, this.Width - lblSelectorOpacity.Width - 0.6f, true);

      this.AddChild(slideSelectorOpacity);
      slideSelectorOpacity.DefaultTextColor = textColor;


      //Button Swap
      Dictionary<string, KeyValuePair<Type, object[]>> buttonPairing = new Dictionary<string, KeyValuePair<Type, object[]>>();
      // Two choices, Normal and Inverted, both sending ToggleInvertButtonEvent with the chosen
      // enum value.
      buttonPairing.Add(textManager.GetText("Codex_Settings_EnemyButton_Normal"), new KeyValuePair<Type, object[]>(typeof(ToggleInvertButtonEvent), new object[] { EnemySelectEnum.Normal }));
      buttonPairing.Add(textManager.GetText("Codex_Settings_EnemyButton_Invert"), new KeyValuePair<Type, object[]>(typeof(ToggleInvertButtonEvent), new object[] { EnemySelectEnum.Inverted }));

      // Normal unless the stored EnemySelectButton is Inverted.
      string buttonPair = textManager.GetText("Codex_Settings_EnemyButton_Normal");
      if (InfoCarrier.GetInfoCarrier().EnemySelectButton == EnemySelectEnum.Inverted)
      {
         buttonPair = textManager.GetText("Codex_Settings_EnemyButton_Invert");
      }
      // Sized from its own label, like the drag-mode selector.
      slideButtonSwap = SlideSelector.CreateNew(buttonPairing, buttonPair, this.Width - lblButtonSwap.Width - 0.6f, true);

      this.AddChild(slideButtonSwap);
      slideButtonSwap.DefaultTextColor = textColor;


	   //Filter Mode
      Dictionary<string, KeyValuePair<Type, object[]>> filterChoices = new Dictionary<string, KeyValuePair<Type, object[]>>();
      // Three filter modes keyed by localized name, each sending FilterModeSetEvent with its enum
      // value.
      filterChoices.Add(textManager.GetText("Codex_Settings_FilterMode_Point"), new KeyValuePair<Type, object[]>(typeof(FilterModeSetEvent), new object[] { FilterModeEnum.Point }));
      filterChoices.Add(textManager.GetText("Codex_Settings_FilterMode_Bilinear"), new KeyValuePair<Type, object[]>(typeof(FilterModeSetEvent), new object[] { FilterModeEnum.Bilinear }));
      filterChoices.Add(textManager.GetText("Codex_Settings_FilterMode_Shader"), new KeyValuePair<Type, object[]>(typeof(FilterModeSetEvent), new object[] { FilterModeEnum.Shader }));


      // Point is the fallback; Bilinear or Shader replaces it when that mode is stored.
      string filterChoice = textManager.GetText("Codex_Settings_FilterMode_Point");
      if (InfoCarrier.GetInfoCarrier().FilterMode == FilterModeEnum.Bilinear)
      {
	      filterChoice = textManager.GetText("Codex_Settings_FilterMode_Bilinear");
      }
	   if (InfoCarrier.GetInfoCarrier().FilterMode == FilterModeEnum.Shader)
      {
         filterChoice = textManager.GetText("Codex_Settings_FilterMode_Shader");
      }
      slideFilterMode = SlideSelector.CreateNew(filterChoices, filterChoice, this.Width - lblFilterMode.Width - 0.6f, true);

      this.AddChild(slideFilterMode);
      slideFilterMode.DefaultTextColor = textColor;


      // The close button sits 0.2 from the right edge at y 0.2 and posts UIClosePanelEvent with
      // this panel on release.
      btnClose = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("BuildingPanel_close"), 0);
      this.AddChild(btnClose);
      btnClose.transform.localPosition = new Vector3(this.Width - btnClose.Width - 0.2f, 0.2f, -0.2f);
      btnClose.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this });
   }

   /// <summary>
   /// Empty override: base.PlayerInteract is not called, so interact input does nothing on this
   /// panel.
   /// </summary>
   public override void PlayerInteract()
   {

   }


   /// <summary>
   /// Lays out rows top to bottom: filter mode, button swap, drag mode, selector opacity, volume,
   /// effects volume, music volume. Each label sits 0.4 from the left and 0.5 below the row above,
   /// that label's y minus its Height. Each selector is right-aligned 0.2 from the edge and lowered
   /// by half the label height plus half its own.
   /// </summary>
   public override void RefreshPanel()
   {
      base.RefreshPanel();

      // Same title placement as PopulatePanel: with Width 10 and a title 4 wide, x = 5 - 2 = 3 and
      // y = Height - 0.2.
      lblSettings.transform.localPosition = new Vector3(this.Width / 2f - lblSettings.Width / 2, this.Height - 0.2f, -0.1f);

      //Filter Mode
      lblFilterMode.transform.localPosition = new Vector3(0.4f, lblSettings.transform.localPosition.y - lblSettings.Height - 0.5f);
      // Traced through: title y 11.8 and height 1 put the label at 11.8 - 1 - 0.5 = 10.3. With a
      // label 0.6 tall and a selector 0.8 tall, the selector lands at 10.3 - 0.3 - 0.4 = 9.6.
      // Labels are built from two components, so their z is 0, while selectors use -0.1.
      slideFilterMode.transform.localPosition = new Vector3(Width - slideFilterMode.Width - 0.2f, lblFilterMode.transform.localPosition.y - lblFilterMode.Height / 2 - slideFilterMode.Height / 2, -0.1f);

      //Button Swap
      lblButtonSwap.transform.localPosition = new Vector3(0.4f, lblFilterMode.transform.localPosition.y - lblFilterMode.Height - 0.5f);
      slideButtonSwap.transform.localPosition = new Vector3(Width - slideButtonSwap.Width - 0.2f, lblButtonSwap.transform.localPosition.y - lblButtonSwap.Height / 2 - slideButtonSwap.Height / 2, -0.1f);

      //Drag Select Mode
      lblRadialSorting.transform.localPosition = new Vector3(0.4f, lblButtonSwap.transform.localPosition.y - lblButtonSwap.Height - 0.5f);
      slideRadialSorting.transform.localPosition = new Vector3(Width - slideRadialSorting.Width - 0.2f, lblRadialSorting.transform.localPosition.y - lblRadialSorting.Height / 2 - slideRadialSorting.Height / 2, -0.1f);

      //Selector Opacity
      lblSelectorOpacity.transform.localPosition = new Vector3(0.4f, lblRadialSorting.transform.localPosition.y - lblRadialSorting.Height - 0.5f);
      slideSelectorOpacity.transform.localPosition = new Vector3(Width - slideSelectorOpacity.Width - 0.2f, lblSelectorOpacity.transform.localPosition.y - lblSelectorOpacity.Height / 2 - slideSelectorOpacity.Height / 2, -0.1f);

      //Volume
      lblVolume.transform.localPosition = new Vector3(0.4f, lblSelectorOpacity.transform.localPosition.y - lblSelectorOpacity.Height - 0.5f);
      // The volume rows continue the same chain, each label anchored to the bottom of the label
      // above.
      slideVolume.transform.localPosition = new Vector3(Width - slideVolume.Width - 0.2f, lblVolume.transform.localPosition.y - lblVolume.Height / 2 - slideVolume.Height / 2, -0.1f);
      
      //EffectsVolume
      lblEffectsVolume.transform.localPosition = new Vector3(0.4f, lblVolume.transform.localPosition.y - lblVolume.Height - 0.5f);
      slideEffectsVolume.transform.localPosition = new Vector3(Width - slideEffectsVolume.Width - 0.2f, lblEffectsVolume.transform.localPosition.y - lblEffectsVolume.Height / 2 - slideEffectsVolume.Height / 2, -0.1f);
      
      //MusicVolume
      lblMusicVolume.transform.localPosition = new Vector3(0.4f, lblEffectsVolume.transform.localPosition.y - lblEffectsVolume.Height - 0.5f);
      slideMusicVolume.transform.localPosition = new Vector3(Width - slideMusicVolume.Width - 0.2f, lblMusicVolume.transform.localPosition.y - lblMusicVolume.Height / 2 - slideMusicVolume.Height / 2, -0.1f);


      // Visible is set at the end of every refresh, including the one inside CreateNew.
      this.Visible = true;

   }
}
