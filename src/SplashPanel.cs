/*
 * Builds and runs the main-menu splash panel. It is a single popup that holds several groups of
 * widgets: the entry and profile summary, the profile list, the new-profile form, the login choice
 * and the login form. PopulatePanel creates every widget once and parks each group offscreen at
 * (-30,-30). RefreshPanel parks them all again and then places only the group for the current
 * splashScreenMode; in some cases it switches to a later mode within the same call. OnGUI overlays
 * immediate-mode text fields on the new-profile and login forms and rebinds their submit buttons
 * each frame with the typed text. Update polls for Steam on a timer, retries by recreating the
 * Steamworks object, and caches the Steam ID with an MD5 check value in PlayerPrefs so a later
 * start without the Steam interface can still count as connected.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.XPath;
using System.IO;
using UnityEngine;

/// <summary>
/// Screens the splash panel can show. RefreshPanel tests them as separate if blocks in the order
/// entry, profile_choose, profile_create, login_choice, login. That order lets profile_choose turn
/// into profile_create, and login_choice turn into login, during a single refresh.
/// </summary>
public enum splashScreenMode
{
    entry,
    profile_choose,
    profile_create,

    login,
    login_choice,
}

//this is our outermost layer for the main menu and login and profile systems.
public class SplashPanel : InfoPanelBase
{
    //panel backing
    protected GhostButton bgButton;

    /// <summary>
    /// Current screen. RefreshPanel reads it to decide which group to place, and OnGUI reads it to
    /// decide which text fields to draw. It changes through the Mode setter or through
    /// RefreshPanel's own fallbacks.
    /// </summary>
    protected splashScreenMode mode = splashScreenMode.entry;

    public bool coverable = false;

    /// <summary>
    /// Set true once Steam reports a subscribed app or a cached Steam ID passes its check value.
    /// While it is true and steamSayConnected is false, Update returns at once.
    /// </summary>
    protected bool steamConnFound = false;
    /// <summary>
    /// Set true when Update first detects the connection. On the next timer expiry Update hides the
    /// status box and clears this flag, which makes its first guard return from then on.
    /// </summary>
    protected bool steamSayConnected = false;
    /// <summary>
    /// Countdown in seconds for Update's polling. The first check runs after 0.2 s; after that each
    /// expiry resets it to 1 s.
    /// </summary>
    protected float steamConnTimer = 0.2f;
    /// <summary>
    /// Poll step within a retry cycle, and also the number of dots drawn after the status text.
    /// Value 1 ensures a Steamworks object exists, 2 writes steam_appid.txt if it is missing, and
    /// passing 3 resets it to 0 and destroys the object.
    /// </summary>
    protected int steamTickCounter = 0;
    /// <summary>
    /// Number of times Update has destroyed the Steamworks object. At 3 it shows the failure text
    /// and stops polling.
    /// </summary>
    protected int steamNumRetry = 0;
    

    //main menu
    protected SpriteBase entryBG;
    /// <summary>
    /// Profile summary group. In entry mode it sits 5 units above entryBG, and it carries the play,
    /// edit and soundtrack buttons.
    /// </summary>
    protected SpriteBase profileBG;
    protected SpriteBase ostBG;
    protected PaperTextButton changeProfileButton;
    protected PaperTextButton entryLogButton;
    protected PaperTextButton entryPlayButton;
    protected PaperTextButton buttonOST;
    protected TextMeshBase entryLoginStatus;
    protected TextMeshBase entryProfileName;
    protected TextMeshBase entryLoginLabel;
    protected TextMeshBase entryProfileLabel;

    // steam connection status
    protected SpriteBase steamConnBG;
    protected TextMeshBase steamConnText;

    //profile list
    protected List<string> profileNames;
    protected SpriteBase profileListBG;
    protected List<PaperTextButton> profileButtons;
    /// <summary>
    /// Emptied and refilled with one button per profile name each time RefreshPanel enters
    /// profile_choose.
    /// </summary>
    protected ScrollingGroup profileScrollGroup;
    protected TextMeshBase profileLabel;
    protected PaperTextButton profileLoadButton;
    protected PaperTextButton profileCancelButton;

    //new profile
    protected string newProfileName = string.Empty;
    protected TextMeshBase newProfileError;
    protected PaperTextButton newProfileButton;
    protected PaperTextButton newProfileCancelButton;
    protected PaperTextButton newProfileLoginButton;
    protected SpriteBase newProfileBG;
    protected TextMeshBase newProfileLabel;
    /// <summary>
    /// Shown only in profile_create when there are no profiles and no username is stored.
    /// </summary>
    protected TextMeshBase newProfileLoginSeperator;

    //login
    protected string username = string.Empty, password = string.Empty;
    /// <summary>
    /// Its release event is cleared and re-added on every OnGUI call, so it always carries the
    /// current username and password hash.
    /// </summary>
    protected PaperTextButton loginButton;
    protected PaperTextButton loginCancelButton;
    /// <summary>
    /// Email block of the login form. A second bordered block for the password hangs directly below
    /// it as a child, so moving this block moves the whole form.
    /// </summary>
    protected SpriteBase loginBGBG;
    /// <summary>
    /// Paper backing behind the login error text. It is visible only while that text is non-empty.
    /// </summary>
    protected SpriteBase loginErrorBG;
    protected TextMeshBase loginUserLabel;
    protected TextMeshBase loginPasswordLabel;
    protected TextMeshBase loginError;

    //login or choice and special steam login
    protected PaperTextButton logChoiceHaveAccountButton;
    /// <summary>
    /// Child of the have-account button, so it moves with it. It gets its events only in
    /// PopulatePanel, and only when a Steam ID is available then.
    /// </summary>
    protected PaperTextButton logChoiceLinkAccountButton;

    /// <summary>
    /// Write-only setter for the red message under the new-profile form. Pressing Return in OnGUI
    /// clears that text again.
    /// </summary>
    public string NewProfileErrorText { set
    {
        newProfileError.Text = value;
    } }

    /// <summary>
    /// Setting an empty string hides the paper backing along with the text; any other value shows
    /// both.
    /// </summary>
    public string LoginErrorText
    {
        set
        {
            loginError.Text = value;
            loginErrorBG.Visible = value != string.Empty;
        }
    }

    /// <summary>
    /// The single live panel. CreateNew fills it and Destroy clears it, so a later CreateNew builds
    /// a fresh panel.
    /// </summary>
    protected static SplashPanel panelInstance;
    public static SplashPanel PanelInstance
    {
        get { return panelInstance; }
    }

    /// <summary>
    /// The setter only stores the value. The layout does not change until RefreshPanel runs.
    /// </summary>
    public splashScreenMode Mode { get { return mode; } set { mode = value; } }
    
    /// <summary>
    /// Must be non-null before RefreshPanel runs in profile_choose or profile_create: the first
    /// loops over it and the second reads its Count.
    /// </summary>
    public List<string> ProfileNames { set { profileNames = value; } get { return profileNames; } }

    /// <summary>
    /// Sets RemoveOn to Never so that the base class's removal rule does not apply to this panel.
    /// </summary>
    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = RemoveOnEnum.Never;
    }

    /// <summary>
    /// Returns the existing panel if there is one. Otherwise it attaches a new SplashPanel to a
    /// fresh GameObject, populates it, refreshes it and registers it as a popup through an event.
    /// Populate must run before refresh, because RefreshPanel moves the widgets that PopulatePanel
    /// creates.
    /// </summary>
    public static SplashPanel CreateNew()
    {
        if (panelInstance == null)
        {
            GameObject g = new GameObject();
            // The component is the panel itself; its GameObject has no other content.
            SplashPanel panel = (SplashPanel)g.AddComponent(typeof(SplashPanel));
            panel.PopulatePanel();
            panel.RefreshPanel();
            // Registration goes through the event queue and is not called directly.
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
            panelInstance = panel;
        }
        return panelInstance;
    }

    /// <summary>
    /// Creates every widget once. Sizes are texture pixels times 1/30, so 30 pixels make one world
    /// unit and the 800x600 background becomes 26.67 by 20 units. Every group except the entry ones
    /// is parked at (-30,-30) until RefreshPanel places it. The Steam block at the end wires up the
    /// link-account button and may hide the connection status box.
    /// </summary>
    protected override void PopulatePanel()
    {
        // Dark brown used for the status and name text.
        Color TEXT_COLOUR = new Color(0.24f, 0.12f, 0f);
         
        //scoll
        SpriteBase s;

        //set up background
        SetBackground(SpriteLoader.GetSpriteLoader().CreateSprite(
            "textures/UI/panels/SplashScreen", 800, 600, 800 * (1f/30f), 600 * (1f/30f)));

        //lift the whole panel up
        transform.position = new Vector3(0f, 0f, -8f);

        //make sure prefab is visible always
        bgButton = GhostButton.CreateNew(800 * (1f / 30f), 600 * (1f / 30f));
        // Covers the whole 26.67 by 20 unit background. RefreshPanel strips its events on every
        // refresh.
        AddChild(bgButton);
        bgButton.transform.localPosition = new Vector3(0f, 0f, 0f);

        //add the fancy logo
        s = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/SplashScreen", 
            new Vector4(636, 805, 1023, 1023), 387f * (1f / 30f), 218 * (1f / 30f));
        // The logo region is 1023-636 = 387 by 1023-805 = 218 pixels, drawn as 12.9 by 7.27 units.
        AddChild(s);
        s.transform.localPosition = new Vector3(13.766666f, 12.733334f, 0f);

        //###############################################
        //##### ENTRY PANEL #############################
        //###############################################
        entryBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite(
            "textures/UI/panels/BPanelSheet01", new Vector4(202, 2, 230, 54), 8f, 2.0f, //height changed to be more of a smush
            12, 12, 26, 26);
        // 8 by 2 unit bordered panel for the login status. RefreshPanel gives it its real
        // position.
        AddChild(entryBG);

        //entry buttons
        entryLogButton = PaperTextButton.CreateNew(7.5f, 1f, "Log in", 2, "fonts/DDCalli_18");
        entryBG.AddChild(entryLogButton);
        // Centered horizontally: (8 - 7.5) / 2 = 0.25 units from the left edge.
        entryLogButton.transform.localPosition = new Vector3(entryBG.Width / 2f - entryLogButton.Width / 2f, 0.2f, -0.2f);

        entryLoginLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
        entryBG.AddChild(entryLoginLabel);
        entryLoginLabel.Text = textManager.GetText("splash_header_username");
        entryLoginLabel.transform.localPosition = new Vector3(0.4f, entryBG.Height - 0.2f, -0.1f);

        entryLoginStatus = TextMeshBase.CreateNew("fonts/DDCalli_18");
        entryLoginStatus.DefaultColor = TEXT_COLOUR;
        entryBG.AddChild(entryLoginStatus);
        entryLoginStatus.Text = textManager.GetText("splash_loading");
        // Raised by its own height above the 0.2 margin.
        entryLoginStatus.transform.localPosition = new Vector3(0.4f, 0.2f + entryLoginStatus.Height, -0.1f);

        //entry BG bits
        s = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 2.75f);
        entryBG.AddChild(s);
        // Paper backing 8.5 units wide, shifted 0.25 left so it overhangs the 8-unit panel by 0.25
        // on each side.
        s.transform.localPosition = new Vector3(-0.25f, -0.5f, .05f);

        //###############################################
        //##### PROFILE PANEL ###########################
        //###############################################
        profileBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite(
            "textures/UI/panels/BPanelSheet01", new Vector4(202, 2, 230, 54), 8f, 1.8f, 
            12, 12, 26, 26);
        AddChild(profileBG);

        //OST BUTTON
        buttonOST = PaperTextButton.CreateNew( 7f,1f, TextManager.getTextManager().GetText("CodexCreditSOLRIVAN_SoundTrack"), 2, "fonts/DDCalli_18");
        // Soundtrack button, a child of the profile summary so it moves with it.
        profileBG.AddChild(buttonOST);
        
        Vector4 p = new Vector4(175,603, 263, 653);
        // Icon sized from its atlas rectangle: 263-175 = 88 by 653-603 = 50 pixels, which gives
        // 2.93 by 1.67 units.
        SpriteBase o = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", p, (p[2] - p[0]) * (1f/30f), (p[3] - p[1]) * (1f/30f));
        buttonOST.AddChild(o);
        // Pins the icon to the button's top-right corner, overhanging by 0.2 to the right and
        // 0.475 upward.
        o.transform.localPosition = new Vector3(buttonOST.Width - o.Width + 0.2f, buttonOST.Height - o.Height + 0.475f, -1f);
        //this is crusty, but what can you do
        
        p = new Vector4(76, 603, 172, 628);
        // Second atlas piece: 96 by 25 pixels, or 3.2 by 0.83 units, placed at the button's lower
        // left.
        o = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", p, (p[2] - p[0]) * (1f / 30f), (p[3] - p[1]) * (1f / 30f));
        buttonOST.AddChild(o);
        o.transform.localPosition = new Vector3(0.2f, -0.275f, -0.01f);

        // Sits just above the 1.8-unit profile panel: y = 1.8 + (1 - 1/30) = 2.77.
        buttonOST.transform.localPosition = new Vector3( 0.5f, profileBG.Height + (1f - 1f / 30f), -0.1f);
        buttonOST.AddEvent(MouseEventType.mouseRelease, typeof(FindSoundTrackEvent));
        buttonOST.ButtonEnabled = true;

        //profile buttons
        changeProfileButton = PaperTextButton.CreateNew(2f, 1f, textManager.GetText("splash_edit"), 2, "fonts/DDCalli_18");
        profileBG.AddChild(changeProfileButton);
        changeProfileButton.transform.localPosition = new Vector3(profileBG.Width - changeProfileButton.Width - 0.4f, 
            0.2f, -0.2f);
        // Clicking opens the profile chooser by raising UILoadProfilePanelEvent.
        changeProfileButton.AddEvent(MouseEventType.mouseClick, typeof(UILoadProfilePanelEvent));

        entryProfileLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
        profileBG.AddChild(entryProfileLabel);
        entryProfileLabel.Text = textManager.GetText("splash_header_profile");
        entryProfileLabel.transform.localPosition = new Vector3(0.4f, profileBG.Height - 0.2f, -0.1f);

        entryProfileName = TextMeshBase.CreateNew("fonts/DDCalli_18");
        entryProfileName.DefaultColor = TEXT_COLOUR;
        profileBG.AddChild(entryProfileName);
        entryProfileName.Text = textManager.GetText("splash_loading");
        entryProfileName.transform.localPosition = new Vector3(0.4f, 0.2f + entryProfileName.Height, -0.1f);

        // The play button starts disabled. RefreshPanel enables it in entry mode unless the
        // profile name is "default".
        entryPlayButton = PaperTextButton.CreateNew(7f, 1.5f, textManager.GetText("splash_button_play"), 3);
        profileBG.AddChild(entryPlayButton);
        entryPlayButton.transform.localPosition = new Vector3(profileBG.Width / 2f - entryPlayButton.Width / 2f, -entryPlayButton.Height, -0.3f);
        // The same release event carries both the new-kingdom event and the close request for this
        // panel.
        entryPlayButton.AddEvent(MouseEventType.mouseRelease, typeof(UIInitiateNewKingdom));
        entryPlayButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), this);
        entryPlayButton.ButtonEnabled = false;
        entryPlayButton.Color = new Color(0.5f, 1f, 0.5f);

        //profile BG bits
        s = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 4.25f);
        profileBG.AddChild(s);
        s.transform.localPosition = new Vector3(-0.25f, -2f, .05f);

        //###############################################
        //##### PROFILE CHOICE PANEL ####################
        //###############################################
        profileListBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite(
            "textures/UI/panels/BPanelSheet01", new Vector4(202, 2, 230, 54), 8f, 6f,
            12, 12, 26, 26);
        // Profile list group, 8 by 6 units.
        AddChild(profileListBG);

        profileLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
        profileListBG.AddChild(profileLabel);
        profileLabel.Text = textManager.GetText("System_ProfileChange");
        profileLabel.transform.localPosition = new Vector3(0.4f, profileListBG.Height - 0.2f, -0.1f);

        profileLoadButton = PaperTextButton.CreateNew(4f, 1f,
            textManager.GetText("Kingdom_profile_create"), 2, "fonts/DDCalli_18");
        profileListBG.AddChild(profileLoadButton);
        profileLoadButton.transform.localPosition = new Vector3(0.2f, -profileLoadButton.Height, -0.2f);
        // Despite its field name, this button carries the create-profile text and switches to the
        // create form.
        profileLoadButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowProfileCreatePanelEvent));

        profileCancelButton = PaperTextButton.CreateNew(3f, 1f,
            textManager.GetText("Kingdom_cancel_button"), 3, "fonts/DDCalli_18");
        profileListBG.AddChild(profileCancelButton);
        profileCancelButton.transform.localPosition = new Vector3(profileLoadButton.transform.localPosition.x + profileLoadButton.Width + 0.5f,
            -profileCancelButton.Height, -0.2f);
        // Returns to the entry screen.
        profileCancelButton.AddEvent(MouseEventType.mouseClick, typeof(UISetSplashModeEvent), splashScreenMode.entry);

        //profile scroll
        profileScrollGroup = ScrollingGroup.CreateNew(4.5f + 3f, 5f, 5);
        profileListBG.AddChild(profileScrollGroup);
        profileScrollGroup.transform.localPosition = new Vector3(0.3f, 0.2f, -0.1f);

        profileListBG.transform.localPosition = new Vector3(-30f, -30f, 0f);

        //profile BG bits
        s = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 8f);
        profileListBG.AddChild(s);
        s.transform.localPosition = new Vector3(-0.25f, -1.5f, .05f);

        //###############################################
        //##### NEW PROFILE PANEL########################
        //###############################################
        newProfileBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite(
            "textures/UI/panels/BPanelSheet01", new Vector4(202, 2, 230, 54), 8f, 1.8f,
            12, 12, 26, 26);
        AddChild(newProfileBG);

        newProfileLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
        newProfileBG.AddChild(newProfileLabel);
        newProfileLabel.Text = textManager.GetText("splash_header_newProfile");
        newProfileLabel.transform.localPosition = new Vector3(0.4f, newProfileBG.Height - 0.2f, -0.1f);

        newProfileButton = PaperTextButton.CreateNew(4f, 1f,
            textManager.GetText("Kingdom_profile_create"), 3, "fonts/DDCalli_18");
        newProfileBG.AddChild(newProfileButton);
        // Its create event is attached each frame in OnGUI, carrying the typed name.
        newProfileButton.transform.localPosition = new Vector3(0.2f, -newProfileButton.Height, -0.3f);

        newProfileCancelButton = PaperTextButton.CreateNew(3f, 1f,
            textManager.GetText("Kingdom_cancel_button"), 3, "fonts/DDCalli_18");
        newProfileBG.AddChild(newProfileCancelButton);
        newProfileCancelButton.transform.localPosition = new Vector3(newProfileButton.transform.localPosition.x + newProfileButton.Width + 0.2f,
            -newProfileCancelButton.Height, -0.3f);
        // Goes back to the profile list rather than the entry screen.
        newProfileCancelButton.AddEvent(MouseEventType.mouseRelease, typeof(UISetSplashModeEvent), splashScreenMode.profile_choose);

        newProfileLoginSeperator = TextMeshBase.CreateNew("fonts/DDCalli_18");
        newProfileLoginSeperator.DefaultColor = TEXT_COLOUR;
        newProfileBG.AddChild(newProfileLoginSeperator);
        newProfileLoginSeperator.Text = "-- or --";
        // Centered using the text's measured width, just below the create button row.
        newProfileLoginSeperator.transform.localPosition = new Vector3(newProfileBG.Width / 2f - newProfileLoginSeperator.Width/2f,
            newProfileButton.transform.localPosition.y - 0.2f,
            -0.1f);

        newProfileLoginButton = PaperTextButton.CreateNew(8f, 2f,
            textManager.GetText("splash_loginAccount"), 0, "fonts/DDCalli_18");
        newProfileBG.AddChild(newProfileLoginButton);
        // Its z of 1 here, and in RefreshPanel while disabled, changes to -0.3 only when
        // RefreshPanel offers the login option.
        newProfileLoginButton.transform.localPosition = new Vector3(newProfileBG.Width / 2f - newProfileLoginButton.Width / 2f,
            newProfileLoginSeperator.transform.localPosition.y - newProfileLoginSeperator.Height - newProfileLoginButton.Height - 0.2f,
            1f);
        // Disabled until RefreshPanel finds there are no profiles and no stored username.
        newProfileLoginButton.ButtonEnabled = false;
        newProfileLoginButton.AddEvent(MouseEventType.mouseRelease, typeof(UISetSplashModeEvent), splashScreenMode.login);

        newProfileError = TextMeshBase.CreateNew("fonts/DDCalli_18");
        newProfileError.Width = 8f;
        newProfileError.DefaultColor = Color.red; 
        newProfileBG.AddChild(newProfileError);
        newProfileError.Text = string.Empty;
        newProfileError.transform.localPosition = new Vector3(0.2f,
            newProfileButton.transform.localPosition.y - 0.4f,
            -0.1f);

        newProfileBG.transform.localPosition = new Vector3(-30f, -30f, 0f);

        //profile BG bits
        s = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 3.75f);
        newProfileBG.AddChild(s);
        s.transform.localPosition = new Vector3(-0.25f, -1.5f, .05f);


        //###############################################
        //##### LOGIN / SIGNUP CHOICE ####################
        //###############################################
        logChoiceHaveAccountButton = PaperTextButton.CreateNew(8f,3f, textManager.GetText("splash_haveAccount"), 0, "fonts/DDCalli_18");
        AddChild(logChoiceHaveAccountButton);
        logChoiceHaveAccountButton.transform.localPosition = new Vector3(-30f,-30f,-0.3f);
        // Moves on to the login form.
        logChoiceHaveAccountButton.AddEvent(MouseEventType.mouseRelease, typeof( UISetSplashModeEvent ), splashScreenMode.login);

        logChoiceLinkAccountButton = PaperTextButton.CreateNew(8f,3f, textManager.GetText("splash_LinkAccount"), 1, "fonts/DDCalli_18");
        // Stacked one button height plus 0.2 below its parent, so positioning the parent places
        // both buttons.
        logChoiceHaveAccountButton.AddChild(logChoiceLinkAccountButton);
        logChoiceLinkAccountButton.transform.localPosition = new Vector3(0,-logChoiceHaveAccountButton.Height - 0.2f,0);

        //###############################################
        //##### LOGIN PANEL ##############################
        //###############################################
        loginBGBG = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite(
            "textures/UI/panels/BPanelSheet01", new Vector4(202, 2, 230, 54), 8f, 1.8f,
            12, 12, 26, 26);
        AddChild(loginBGBG);

        loginUserLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
        loginBGBG.AddChild(loginUserLabel);
        loginUserLabel.Text = textManager.GetText("splash_header_email");
        loginUserLabel.transform.localPosition = new Vector3(0.4f, loginBGBG.Height - 0.2f, -0.1f);

        SpriteBase gr = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite(
            "textures/UI/panels/BPanelSheet01", new Vector4(202, 2, 230, 54), 8f, 1.8f,
            12, 12, 26, 26);
        // Password block placed directly under the email block at -1.8.
        loginBGBG.AddChild(gr);
        gr.transform.localPosition = new Vector3(0f,-gr.Height, 0);
            
        loginPasswordLabel = TextMeshBase.CreateNew("fonts/DDCalli_18");
        gr.AddChild(loginPasswordLabel);
        loginPasswordLabel.Text = textManager.GetText("splash_header_password");
        loginPasswordLabel.transform.localPosition = new Vector3(0.4f, gr.Height - 0.2f, -0.1f);

        loginButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("splash_button_login"), 3, "fonts/DDCalli_18");
        loginBGBG.AddChild(loginButton);
        // Sits under the password block, at the bottom of the form.
        loginButton.transform.localPosition = new Vector3(0.2f, 
            gr.transform.localPosition.y - loginButton.Height, -0.3f);

        loginCancelButton = PaperTextButton.CreateNew(3f, 1f,
            textManager.GetText("Kingdom_cancel_button"), 3, "fonts/DDCalli_18");
        loginBGBG.AddChild(loginCancelButton);
        loginCancelButton.transform.localPosition = new Vector3(loginButton.transform.localPosition.x + loginButton.Width + 0.4f,
            loginButton.transform.localPosition.y, -0.3f);
        // Clearing first means the cancel button carries only the switch back to entry.
        loginCancelButton.ClearAllEvents();
        loginCancelButton.AddEvent(MouseEventType.mouseRelease, typeof(UISetSplashModeEvent), splashScreenMode.entry);

        /*   steam account linking
         */
        if (Steamworks.SteamInterface != null)
        {
            // With Steam available and the app subscribed, the link button gets two events: switch
            // to login, and open an external page that carries the Steam ID. The ID is then
            // cached.
            if (Steamworks.SteamInterface.IsAvailable && Steamworks.SteamInterface.Apps.IsSubscribed())
            {
                steamConnFound = true;
                logChoiceLinkAccountButton.AddEvent(MouseEventType.mouseRelease,
                    typeof( UISetSplashModeEvent), splashScreenMode.login );
                logChoiceLinkAccountButton.AddEvent(MouseEventType.mouseRelease,
                    typeof(UIOpenExternalLinkEvent), 
                    "http://www.gameportal.example/linksteamaccount/?steamID=" +
                            Steamworks.SteamInterface.User.GetSteamID().ToString() +
                            "&action=validateSteamID");
                string steamIDString = Steamworks.SteamInterface.User.GetSteamID().ToString();
                PlayerPrefs.SetString("dd_user_steamID", steamIDString);
                // The check value is the MD5 of the ID, then "DD", then the ID again. Each
                // fallback branch recomputes the same string to accept a cached ID.
                PlayerPrefs.SetString("dd_user_valid_04", md5.MD5(steamIDString + "DD" + steamIDString));
            }
        }
        else
        {
            //steam is unavilable for some reason. Maybe we just booted up really really quick and messed it up.
            //so lets just have a quick read of our steam.

            if ( PlayerPrefs.HasKey("dd_user_steamID") && PlayerPrefs.HasKey("dd_user_valid_04") )
            {
                // Without the Steam interface, the cached ID counts only if its stored check value
                // matches the recomputed one. The link button then gets the same two events, using
                // the cached ID.
                string steamIDString = PlayerPrefs.GetString("dd_user_steamID");
                if ( PlayerPrefs.GetString( "dd_user_valid_04") == md5.MD5(steamIDString + "DD" + steamIDString ))
                {
                    steamConnFound = true;
                    logChoiceLinkAccountButton.AddEvent(MouseEventType.mouseRelease,
                        typeof(UISetSplashModeEvent), splashScreenMode.login);
                    logChoiceLinkAccountButton.AddEvent(MouseEventType.mouseRelease,
                        typeof(UIOpenExternalLinkEvent),
                        "http://www.gameportal.example/linksteamaccount/?steamID=" +
                                steamIDString +
                                "&action=validateSteamID");
                }
            }
        }

        
        loginError = TextMeshBase.CreateNew("fonts/DDCalli_18");
        loginError.DefaultColor = Color.red;
        loginError.Width = 8f;
        loginBGBG.AddChild(loginError);
        loginError.Text = string.Empty;
        loginError.transform.localPosition = new Vector3(0.2f, loginButton.transform.localPosition.y - 0.40f, -0.1f);
        
        // Backing for the login error, 8.25 by 3 units. It stays hidden until LoginErrorText sets
        // a non-empty value.
        loginErrorBG = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.25f, 3);
        loginBGBG.AddChild(loginErrorBG);
        loginErrorBG.transform.localPosition = new Vector3(-0.25f, loginError.transform.localPosition.y - 2.5f, .025f);
        loginErrorBG.Visible = false;
        
        loginBGBG.transform.localPosition = new Vector3(-30f, -30f, 0f);

        //profile BG bits
        s = SpriteLoader.GetSpriteLoader().CreatePaperSprite(8.5f, 5.25f);
        loginBGBG.AddChild(s);
        s.transform.localPosition = new Vector3(-0.25f, -3f, .05f);


        /* steam connection status
         */
        steamConnBG = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite( 7f, 1, 0 );
        // Status box in the panel's lower-left corner.
        steamConnBG.LockVisibility = true;
        AddChild(steamConnBG);
        steamConnBG.transform.localPosition = new Vector3(0.5f, 0.5f, -0.1f);

        steamConnText = TextMeshBase.CreateNew("fonts/DDCalli_15");
        steamConnText.DefaultColor = TEXT_COLOUR;
        steamConnBG.AddChild(steamConnText);
        // Starting text; Update rewrites it with a growing run of dots.
        steamConnText.Text = "Connecting to Steam";
        steamConnText.transform.localPosition = new Vector3(0.2f, steamConnBG.Height / 2f + steamConnText.Height / 2f, -0.1f);


        // If Steam was already found, the status box is hidden. Update also returns early in that
        // state, since steamSayConnected is still false.
        if ( steamConnFound )
        {
            steamConnBG.Visible = false;
        }
        
    }

    /// <summary>
    /// Parks every group offscreen and clears the login error, then places the group for the
    /// current mode. The mode checks are separate if blocks, not else-if, so a mode changed inside
    /// one block is handled by a later block in the same call. For example, profile_choose with no
    /// profiles ends up showing the create form.
    /// </summary>
    public override void RefreshPanel()
    {
        base.RefreshPanel();
        Visible = true;
        IsBehind = false;
        bgButton.ClearAllEvents();

        // Parking every group first keeps the previous screen's group from staying on top of the
        // new one.
        entryBG.transform.localPosition = new Vector3(-30f, -30f, 0f);
        profileBG.transform.localPosition = new Vector3(-30f, -30f, 0f);
        profileListBG.transform.localPosition = new Vector3(-30f, -30f, 0f);
        newProfileBG.transform.localPosition = new Vector3(-30f, -30f, 0f);
        loginError.Text = string.Empty;
        loginErrorBG.Visible = false;
        logChoiceHaveAccountButton.transform.localPosition = new Vector3(-30f,-30f,0f);
        loginBGBG.transform.localPosition = new Vector3(-30f,-30f,0f);

        //show entry
        if (mode == splashScreenMode.entry)
        {
            // Disabled first and enabled again at the end only when the profile allows play.
            entryPlayButton.ButtonEnabled = false;

            // Right side of the 26.67-unit screen, with the profile summary stacked 5 units above
            // the login status.
            entryBG.transform.localPosition = new Vector3(18.1f,
                0.7f, -0.2f);
            profileBG.transform.localPosition = new Vector3(18.1f,
                5.7f, -0.2f);

            // Events are cleared so the button is rebuilt as log-in or log-out on each refresh.
            entryLogButton.ClearAllEvents();
            entryLogButton.ToolTip = string.Empty;
            entryProfileName.Text = InfoCarrier.GetInfoCarrier().ProfileName;

            // Logged in means both a username and a password hash are stored; the button then logs
            // out.
            if (InfoCarrier.GetInfoCarrier().username != string.Empty &&
                InfoCarrier.GetInfoCarrier().passwordHash != string.Empty)
            {
                entryLogButton.AddEvent(MouseEventType.mouseRelease,
                    typeof(LogoutGameEvent));
                string username = InfoCarrier.GetInfoCarrier().username;
                if ( username.IndexOf( "@" ) > 0 )
                {
                    username = username.Substring( 0, username.IndexOf( "@" ) );
                }
                entryLoginStatus.Text = string.Empty;
                entryLogButton.Text = "Log out " + username;
                entryLogButton.ToolTip = "Log out of GamePortal.example";
            }
            else
            {
                entryLogButton.Text = "Log in";
                entryLogButton.AddEvent(MouseEventType.mouseRelease,
                   typeof(UISetSplashModeEvent), splashScreenMode.login_choice);
                entryLogButton.ToolTip = "You GamePortal.example account stores your saved games to the cloud and lets you play anywhere, including in-browser at www.GamePortal.example";
                entryLoginStatus.Text = string.Empty;
                
                // Steam ID and check value are re-cached whenever the logged-out entry screen is
                // shown with Steam available.
                if (Steamworks.SteamInterface != null && Steamworks.SteamInterface.IsAvailable && Steamworks.SteamInterface.Apps.IsSubscribed())
                {
                    string steamIDString = Steamworks.SteamInterface.User.GetSteamID().ToString();
                    PlayerPrefs.SetString("dd_user_steamID", steamIDString);
                    PlayerPrefs.SetString("dd_user_valid_04", md5.MD5(steamIDString + "DD" + steamIDString));
                }
            }

            bool canPlay = true;
            // A profile named "default" leaves the play button disabled.
            if (entryProfileName.Text == "default")
            {
                canPlay = false;
            }

            if (canPlay)
            {
                entryPlayButton.ButtonEnabled = true;
            }
        }

        if (mode == splashScreenMode.profile_choose)
        {
            // Centered on 13.33, half the 26.67-unit width, with its top edge at y = 12.
            profileListBG.transform.localPosition = new Vector3(
                13.333333f - (profileListBG.Width / 2f), 
                12f - (profileListBG.Height), -0.2f);

            int j = 0;
            bool somethingWrong = true;
            // Removes the previous buttons; without this each refresh would add a duplicate set.
            profileScrollGroup.ClearScrollObjects();
            foreach (string s in profileNames)
            {
                // One 6.5-unit button per profile. Clicking it restarts with that profile.
                PaperTextButton b = PaperTextButton.CreateNew(6.5f, 1f, s, 0, "fonts/DDCalli_18");
                profileScrollGroup.AddScrollObject(b);
                b.AddEvent(MouseEventType.mouseClick, typeof(RestartWithProfileEvent), s);

                // Three adjacent 21-pixel regions of the sheet, each drawn 0.7 units square,
                // become the three sprites of a small delete button.
                SpriteBase sb1 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01",
                    new Vector4(528, 80, 549f, 101f), 0.7f, 0.7f);
                SpriteBase sb2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01",
                    new Vector4(551, 80, 572f, 101f), 0.7f, 0.7f);
                SpriteBase sb3 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01",
                    new Vector4(574, 80, 595f, 101f), 0.7f, 0.7f);
                ButtonBase b2 = ButtonBase.CreateNew(sb1.Width, sb2.Height,
                    sb1, sb2, sb3);
                b.AddChild(b2);
                // Placed in the top-right corner inside the profile button.
                b2.transform.localPosition = new Vector3(b.Width - b2.Width - 0.1f, 0.1f, -0.5f);
                b2.PlaySounds = false;
                // Deletion first asks for confirmation. It passes the profile name and its button,
                // the same pair that removeProfileListing takes.
                b2.AddEvent(MouseEventType.mouseClick,
                    typeof(ConfirmChoiceEvent),
                    textManager.GetText("Kingdom_profile_delete"), 
                    typeof(DeleteProfileEvent), new object[] { s, b } );
                // Plays the click sound itself, since PlaySounds is turned off on this button.
                b2.AddEvent(MouseEventType.mouseClick, typeof(AudioClickEvent), 0f);

                j++;
                somethingWrong = false;
            }
            // No profiles: park the list and switch to profile_create, which the next block
            // handles during the same call.
            if (somethingWrong)
            {
                profileListBG.transform.localPosition = new Vector3(-30f, -30f, 0f);
                mode = splashScreenMode.profile_create;
            }
        }

        // Resets cancel, login offer and separator to off, then enables them by state. Cancel
        // needs at least one profile to return to. The login offer appears only with no profiles
        // and no stored username.
        if (mode == splashScreenMode.profile_create)
        {
            //that is, the one with no cancel option
            newProfileBG.transform.localPosition = new Vector3(13.333333f - (newProfileBG.Width / 2f),
                11f - (newProfileBG.Height), -0.2f);
            newProfileCancelButton.ButtonEnabled = false;
            newProfileLoginButton.ButtonEnabled = false;
            // Pushes the login offer back to z 1 along with disabling it.
            newProfileLoginButton.transform.localPosition = new Vector3(newProfileLoginButton.transform.localPosition.x,
            newProfileLoginButton.transform.localPosition.y, 1f);
            newProfileLoginSeperator.Visible = false;

            if (profileNames.Count > 0)
            {
                newProfileCancelButton.ButtonEnabled = true;
            }
            else
            {
                if (InfoCarrier.GetInfoCarrier().username == string.Empty)
                {
                    newProfileLoginSeperator.Visible = true;
                    newProfileLoginButton.ButtonEnabled = true;
                    newProfileLoginButton.transform.localPosition = new Vector3(
                        newProfileLoginButton.transform.localPosition.x,
                        newProfileLoginButton.transform.localPosition.y, -0.3f);
                }
            }
        }

        // The have-account and link-account buttons are shown only when Steam is subscribed or a
        // cached Steam ID passes its check. Otherwise the mode becomes login, which the next block
        // shows at once.
        if (mode == splashScreenMode.login_choice)
        {
            bool steamButtonSane = false;
            if (Steamworks.SteamInterface != null )
            {
                if (Steamworks.SteamInterface.IsAvailable && Steamworks.SteamInterface.Apps.IsSubscribed())
                {
                    logChoiceHaveAccountButton.transform.localPosition = new Vector3(
                        13.333333f - logChoiceHaveAccountButton.Width / 2f, 11.5f - logChoiceHaveAccountButton.Height, -0.3f);
                    steamButtonSane = true;
                    string steamIDString = Steamworks.SteamInterface.User.GetSteamID().ToString();
                    PlayerPrefs.SetString("dd_user_steamID", steamIDString);
                    PlayerPrefs.SetString("dd_user_valid_04", md5.MD5(steamIDString + "DD" + steamIDString));
                    
                }
            }
            else
            {
                //steam is unavilable for some reason. Maybe we just booted up really really quick and messed it up.
                //so lets just have a quick read of our steam.

                if ( PlayerPrefs.HasKey("dd_user_steamID") && PlayerPrefs.HasKey("dd_user_valid_04") )
                {
                    string steamIDString = PlayerPrefs.GetString("dd_user_steamID");
                    if ( PlayerPrefs.GetString( "dd_user_valid_04") == md5.MD5(steamIDString + "DD" + steamIDString ))
                    {
                        logChoiceHaveAccountButton.transform.localPosition = new Vector3(
                            13.333333f - logChoiceHaveAccountButton.Width / 2f, 11.5f - logChoiceHaveAccountButton.Height, -0.3f);
                        steamButtonSane = true;
                    }
                }
            }
            if ( !steamButtonSane )
            {
                //jump straigth to the login process
                mode = splashScreenMode.login;
            }

        }

            
        if (mode == splashScreenMode.login)
        {
            // Centered like the profile list, with its top at y = 12.
            loginBGBG.transform.localPosition = new Vector3(13.333333f - (loginBGBG.Width / 2f),
                12f - (loginBGBG.Height), -0.2f);
            // Prefilled from InfoCarrier only when empty, so text typed earlier survives later
            // refreshes.
            if (username == string.Empty)
            {
                username = InfoCarrier.GetInfoCarrier().username;
            }
            loginCancelButton.ButtonEnabled = true;
        }
    }

    /// <summary>
    /// Draws text fields over the panel by converting world units to screen pixels. The 800x600
    /// layout is scaled by screen height / 600 and centered horizontally. At 1920x1080 the scale is
    /// 1.8, the layout is 1440 pixels wide, and left = 240. A world x of 10 then maps to 10 * 30 *
    /// 1.8 + 240 = 780 pixels.
    /// </summary>
    public void OnGUI()
    {
        // Nothing is drawn while another panel covers this one.
        if (IsBehind) return;

        if (mode == splashScreenMode.profile_create)
        {
            float pixelSizeMultiplier = Camera.mainCamera.pixelHeight / 600f;
            float left = (Camera.mainCamera.pixelWidth - 800f * pixelSizeMultiplier) / 2f;

            float x = (newProfileLabel.transform.position.x) * 30f * pixelSizeMultiplier + left;
            // GUI y grows downward, so 20 - y gives the distance from the top of the 20-unit
            // layout. The field sits the label's height plus 0.1 below the label.
            float y = (20f - newProfileLabel.transform.position.y + newProfileLabel.Height + 0.1f) * 30f * pixelSizeMultiplier;

            float width = (newProfileBG.Width - 0.8f) * 30f * pixelSizeMultiplier;
            // Fields are 20 layout pixels tall, which is 36 pixels at 1080.
            float height = (20f) * pixelSizeMultiplier;

            newProfileName = GUI.TextField(new Rect(x, y, width, height), newProfileName);

            // Rebinding on each call keeps the create button carrying the current text.
            newProfileButton.ClearAllEvents();
            newProfileButton.AddEvent(MouseEventType.mouseRelease, typeof(CreateNewProfileEvent),
                newProfileName);

            // Return submits the same event directly and clears any earlier error.
            if (Event.current.type == EventType.KeyUp)
            {
                if (Event.current.keyCode == KeyCode.Return)
                {
                    EventManager.AddEvent(new CreateNewProfileEvent(newProfileName));
                    newProfileError.Text = string.Empty;
                }
            }
        }

        if (mode == splashScreenMode.login)
        {
            float pixelSizeMultiplier = Camera.mainCamera.pixelHeight / 600f;
            float left = (Camera.mainCamera.pixelWidth - 800f * pixelSizeMultiplier) / 2f;

            // Both labels sit at x 0.4 in same-width blocks, so the two fields line up.
            float x = (loginPasswordLabel.transform.position.x) * 30f * pixelSizeMultiplier + left;
            float y1 = (20f - loginUserLabel.transform.position.y + loginUserLabel.Height + 0.1f) * 30f * pixelSizeMultiplier;
            float y2 = (20f - loginPasswordLabel.transform.position.y + loginPasswordLabel.Height + 0.1f) * 30f * pixelSizeMultiplier;

            float width = (loginBGBG.Width - 0.8f) * 30f * pixelSizeMultiplier;
            float height = (20f) * pixelSizeMultiplier;

            username = GUI.TextField(new Rect(x, y1, width, height), username);
            // The password is shown masked with '*'.
            password = GUI.PasswordField(new Rect(x, y2, width, height), password, '*');

            loginButton.ClearAllEvents();
            // The password is sent as its MD5 hash; the plain text stays only in the field.
            loginButton.AddEvent(MouseEventType.mouseRelease, typeof(LoginAttemptEvent),
                username, md5.MD5(password), true);
            if (Event.current.type == EventType.KeyUp)
            {
                if (Event.current.keyCode == KeyCode.Return)
                {
                    EventManager.AddEvent(new LoginAttemptEvent(username, md5.MD5(password), true));
                    loginError.Text = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// Removes the name from the list and its button from the scroll group, scrolls by -1, then
    /// destroys the button.
    /// </summary>
    public void removeProfileListing(string _profileName, DDGameObject _object)
    {
        profileNames.Remove(_profileName);
        profileScrollGroup.RemoveScrollObject(_object);
        profileScrollGroup.Scroll(-1);
        _object.Destroy();
    }

    /// <summary>
    /// Clears the singleton before the base teardown, so CreateNew builds a fresh panel afterwards.
    /// It also announces the close through an event.
    /// </summary>
    public override void Destroy()
    {
        panelInstance = null;
        EventManager.AddEvent(new UISplashScreenClosedEvent());
        base.Destroy();
    }

    public void Update()
    {
        //this should only need doing once, so ignore any other instances of this panel
        if (steamConnFound && !steamSayConnected)
        {
            // Connection already found and status box already hidden, or found while populating:
            // there is nothing left to poll.
            return;
        }
        // Three retries have been used up and the failure text is showing.
        if (steamNumRetry >= 3)
        {
            //too many trys
            return;
        }

        // Counts down in real frame time.
        steamConnTimer -= Time.deltaTime;
        if (steamConnTimer <= 0f)
        {
            // One second after showing "Connected", the box hides. Clearing the flag makes the
            // first guard return from then on.
            if (steamSayConnected)
            {
                steamConnBG.Visible = false;
                steamSayConnected = false;
                return;
            }

            steamConnTimer = 1f;
            steamConnText.Text = "Connecting to Steam";
            // Dot count equals the current step: 0 to 3 dots across a four-second cycle.
            for (int i = 0; i < steamTickCounter; i++)
            {
                steamConnText.Text += ".";
            }
            
            steamTickCounter++;

            //tell them we're having trouble
            if (steamTickCounter > 3)
            {
                // Every fourth expiry ends a cycle. If a Steamworks object exists it is destroyed
                // and counted as a retry, and step 1 of the next cycle recreates it.
                steamTickCounter = 0;

                GameObject a = GameObject.Find("Steamworks");
                if (a != null)
                {
                    GameObject.Destroy(a);
                    steamNumRetry++;
                    if (steamNumRetry >= 3)
                    {
                        steamConnText.Text = "Unable to connect to Steam";
                    }
                }
            }

            if (steamTickCounter == 1)
            {
                // sometimes the script doesn't initialize properly, just to be sure, check

                GameObject a = GameObject.Find("Steamworks");
                if (a == null)
                {
                    // Creates a Steamworks object by name if none exists, so the interface has a
                    // chance to start.
                    a = new GameObject();
                    a.name = "Steamworks";
                    a.AddComponent(typeof(Steamworks));
                }
            }

            if (steamTickCounter == 2 )
            {
                //this tick creates steam_appid if it is missing
                try
                {
                    string path = Application.dataPath;
                    // Takes the folder above the data path. A data path of ".../Game/Game_Data"
                    // gives ".../Game/steam_appid.txt".
                    path = path.Substring(0, path.LastIndexOf("/"));
                    path += "/steam_appid.txt";

                    FileInfo info = new FileInfo(path);
                    if (!info.Exists)
                    {
                        // Writes the file only when it does not exist yet.
                        StreamWriter writeFile = info.CreateText();
                        writeFile.Write("YOUR_STEAM_APP_ID");
                        writeFile.Close();
                    }
                }
                catch (Exception e)
                {
                    // A failure is recorded as a stat event instead of stopping the poll.
                    EventManager.AddEvent(new SaveStatEvent("Steamworks Error", "Could not delete steam_appid.txt" ));
                }
            }

            // On success: without a stored username TestOnline is turned off, both flags are set,
            // and the ID is re-cached. In login mode the events switch to entry and load the
            // "default" profile.
            if ( Steamworks.SteamInterface != null )
            {
                if (Steamworks.SteamInterface.IsAvailable && Steamworks.SteamInterface.Apps.IsSubscribed())
                {
                    if (InfoCarrier.GetInfoCarrier().username == string.Empty)
                    {
                        InfoCarrier.GetInfoCarrier().TestOnline = false;
                    }
                    steamSayConnected = true;
                    steamConnFound = true;

                    steamConnTimer = 1f;
                    steamConnText.Text = "Connected to Steam";

                    if (mode == splashScreenMode.login)
                    {
                        EventManager.AddEvent(new UISetSplashModeEvent(splashScreenMode.entry));
                        EventManager.AddEvent(new LoadProfileEvent("default"));
                    }
                    string steamIDString = Steamworks.SteamInterface.User.GetSteamID().ToString();
                    PlayerPrefs.SetString("dd_user_steamID", steamIDString);
                    PlayerPrefs.SetString("dd_user_valid_04", md5.MD5(steamIDString + "DD" + steamIDString));
                }
            }
            else
            {
                //steam is unavilable for some reason. Maybe we just booted up really really quick and messed it up.
                //so lets just have a quick read of our steam.

                if ( PlayerPrefs.HasKey("dd_user_steamID") && PlayerPrefs.HasKey("dd_user_valid_04") )
                {
                    // Same cached-ID check as in PopulatePanel. A match is treated exactly like a
                    // live connection, except that nothing is re-cached.
                    string steamIDString = PlayerPrefs.GetString("dd_user_steamID");
                    if ( PlayerPrefs.GetString( "dd_user_valid_04") == md5.MD5(steamIDString + "DD" + steamIDString ))
                    {
                        if (InfoCarrier.GetInfoCarrier().username == string.Empty)
                        {
                            InfoCarrier.GetInfoCarrier().TestOnline = false;
                        }
                        steamSayConnected = true;
                        steamConnFound = true;
                        steamConnTimer = 1f;
                        steamConnText.Text = "Connected to Steam";
                        if (mode == splashScreenMode.login)
                        {
                            EventManager.AddEvent(new UISetSplashModeEvent(splashScreenMode.entry));
                            EventManager.AddEvent(new LoadProfileEvent("default"));
                        }

                    }
                }
            }

            
        }
    }

    private void GiveSteamAccountLink()
    {
        List<ButtonBase> buttons = new List<ButtonBase>();
        SpriteBase icon = SpriteLoader.GetSpriteLoader().CreateSprite(
            "textures/Error", 90, 90, 3f, 3f);
        icon.Visible = false;
        PaperTextButton pb = PaperTextButton.CreateNew(6f, 1f, "Create Account", 0);
        pb.AddEvent(MouseEventType.mouseRelease, typeof(UIOpenExternalLinkEvent), "http://www.gameportal.example/linksteamaccount/?action=askSteamID");
        pb.AddEvent(MouseEventType.mouseRelease, typeof(SaveStatEvent), "Steamworks Error", "Someone went to create an account");
        PaperTextButton pb2 = PaperTextButton.CreateNew(4f, 1f, "Cancel", 0);
        buttons.Add(pb2);
        buttons.Add(pb);

        ChoicePanel.CreateNew(
"Desktop Dungeons is unable to connect to Steam.\n\nThis could mean that steam isn't running, or something like an antivirus is getting in the way of the connection.\n\nYou can bypass this issue by createing a GamePortal.example account, or you can try to restart the game and Steam.",
            buttons, icon, ImageAlign.left);
    }
}
