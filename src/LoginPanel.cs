/*
 * Shows a centred login popup that asks for an e-mail address and password with Unity's
 * immediate-mode GUI, and sends login attempts as events. CreateNew populates the panel, shows it
 * and registers it as a popup. OnGUI draws the fields every frame and sends a LoginAttemptEvent
 * carrying an MD5 hash of the password. ReportLoginError stores a message, and OnGUI draws it from
 * then on.
 */
using UnityEngine;

public class LoginPanel : InfoPanelBase
{
	public string userTxt;
	public string passTxt;
	public string loginError = string.Empty;

	public LoginPanel()
	{
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// The panel is never removed automatically, so it stays until a close event is sent.
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static LoginPanel CreateNew()
	{
		GameObject newPanel = new GameObject();
		LoginPanel panel = (LoginPanel)newPanel.AddComponent(typeof(LoginPanel));
		panel.PopulatePanel();
		panel.RefreshPanel();
		panel.Visible = true;
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
		return panel;
	}

	protected override void PopulatePanel()
	{
		userTxt = string.Empty;
		passTxt = string.Empty;
		float baseWidth = 13.333334f;
		float baseHeight = 6.666667f;
		Vector3 screenCentre = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Camera.mainCamera.pixelWidth / 2, Camera.mainCamera.pixelHeight / 2, 0.0f));
		SpriteBase background = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, baseHeight, 2);
		SetBackground(background);
		transform.position = new Vector3(screenCentre.x - baseWidth / 2f, screenCentre.y-baseHeight/2, -15f);
		// The e-mail field is filled from PlayerPrefs, which gives an empty string when the key is
		// missing.
		userTxt = PlayerPrefs.GetString("dd_user_email");
	}

	public void OnGUI()
	{
		if (IsBehind)
			return;
		GUIStyle skinLoginError = new GUIStyle();
		skinLoginError.font = textManager.GetFontDo("fonts/DDCalli_18");
		skinLoginError.normal.textColor = Color.red;
		int width = 400;
		int height = 200;
		// The 400x200 pixel box is centred on the screen. With a 1280x720 camera, left is 440 and
		// top is 260.
		int left = Camera.mainCamera.pixelWidth / 2 - width / 2;
		int top = Camera.mainCamera.pixelHeight / 2 - height / 2;
		GUIStyle skinProfile = new GUIStyle();
		skinProfile.normal.textColor = new Color(0.24f,0.12f,0);
		skinProfile.font = textManager.GetFontDo("fonts/DDCalli_24");
		GUIStyle skinButton = new GUIStyle();
		skinButton.normal.textColor = new Color(0.24f,0.12f,0);
		skinButton.font = textManager.GetFontDo("fonts/DDCalli_18");
		GUI.Label(new Rect(left + 100, top + 20, 100f, 100f), "Login", skinProfile);
		GUI.Label(new Rect(left + 20, top + 50, 100f, 100f), "e-mail:", skinButton);
		GUI.Label(new Rect(left + 20, top + 80, 100f, 100f), "password:", skinButton);
		userTxt = GUI.TextField(new Rect(left + 100, top + 50, 250f, 20f), userTxt);
		passTxt = GUI.PasswordField(new Rect(left + 100, top + 80, 250f, 20f), passTxt, '*');
		if (GUI.Button(new Rect(left + 100, top + 110, 100f, 30f), "Login"))
		{
			EventManager.AddEvent(new LoginAttemptEvent(userTxt, md5.MD5(passTxt), true));
			loginError = string.Empty;
		}
		// Because of short-circuiting, the Cancel button is only drawn when the Steam interface
		// exists.
		if (Steamworks.SteamInterface != null && GUI.Button(new Rect(left + 210, top + 110, 100f, 30f), "Cancel"))
		{
			EventManager.AddEvent(new UIClosePanelEvent(this));
			EventManager.AddEvent(new CheckSavedLoginEvent());
		}
		if (loginError.Length > 0)
		{
			GUI.Label(new Rect(left + 20, top + 150, 350f, 350f), loginError, skinLoginError);
			// Only errors that contain "GDC" get a Buy button, which opens a shop page and clears
			// the error.
			if (loginError.Contains("GDC"))
			{
				if (GUI.Button(new Rect(left + 100 + 175, top + 110 + 40, 100f, 30f), "Buy", skinButton))
				{
					Application.OpenURL("http://shop.example/?page_id=12");
					loginError = string.Empty;
				}
			}
		}
		// Pressing Return sends the same login event as the button.
		if(Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Return)
		{
			EventManager.AddEvent(new LoginAttemptEvent(userTxt, md5.MD5(passTxt), true));
			loginError = string.Empty;
		}
	}

	public void ReportLoginError(string _errorMsg)
	{
		// The message shows on the next OnGUI call and stays until another login attempt clears
		// it.
		loginError = _errorMsg;
	}
}
