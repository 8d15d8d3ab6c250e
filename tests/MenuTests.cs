/*
 * Each test drives the menu the way a player would, through Engine's typed text, key presses and
 * button clicks. After each input, Play advances game time so the panels can react. Each test then
 * checks what is on screen, the InfoCarrier state, profile files and Engine.Errors. Every test
 * starts with World.Start, so profiles, accounts and settings begin empty. LogIn also adds an
 * account to World.server before the credentials are typed.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The main menu through the game's start, as the player plays it: profiles, login, settings and
/// the advisor panel.
/// </summary>
public class MenuTests
{
	/// <summary>
	/// By default each input gets half a second of play, so panels handle it before the next input
	/// or assertion.
	/// </summary>
	private static void Play(float _seconds = 0.5f)
	{
		Engine.Play(_seconds);
	}

	/// <summary>
	/// The name goes to the field that has focus and Return submits it. An invalid name leaves an
	/// error message on screen instead of a profile.
	/// </summary>
	private static void CreateProfile(string _name)
	{
		Engine.TypeText(_name);
		Play();
		Engine.PressKey(KeyCode.Return);
		Play();
	}

	/// <summary>
	/// A failed click fails the test at that point, naming the label, rather than at a later and
	/// less clear assertion.
	/// </summary>
	private static void Click(string _label)
	{
		Assert.True(Engine.Click(_label), "no button reads " + _label);
		Play();
	}

	// A profile, then the splash's login with the account ann@example.com (password "secret").
	private static void LogIn(string _password)
	{
		World.Start();
		// The server stores the MD5 of the password, so a typed password only logs in if its hash
		// matches.
		World.server.AddAccount("ann@example.com", md5.MD5("secret"));
		CreateProfile("Alice");
		Click("Log in");
		// The first typed text fills the e-mail field and the second fills the password field.
		Engine.TypeText("ann@example.com");
		Play();
		Engine.TypeText(_password);
		Play();
		Click("Login");
	}

	[Fact]
	public void NewProfileIsCreatedFromTheSplash()
	{
		World.Start();
		CreateProfile("a/b");
		// The slash is neither a letter, a digit nor a space, so the name check rejects it.
		Assert.Contains("A profile name needs 1 to\n20 letters, digits or\nspaces.", Engine.Screen());

		CreateProfile("Alice");
		Assert.Equal("Alice", InfoCarrier.GetInfoCarrier().ProfileName);
		Assert.True(new FileIO().CheckExistence("Alice"));
		Assert.Equal(splashScreenMode.entry, SplashPanel.PanelInstance.Mode);
		Assert.Contains("Alice", Engine.Screen());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PlayLeadsIntoTheKingdomAndBackToTheProfiles()
	{
		World.Start();
		CreateProfile("Alice");
		Click("Play");
		Assert.Null(SplashPanel.PanelInstance);
		Assert.Equal(49, InfoCarrier.GetInfoCarrier().SaveData.Version);
		Assert.Contains("Change profile", Engine.Screen());

		Click("Change profile");
		Assert.Equal(splashScreenMode.profile_choose, SplashPanel.PanelInstance.Mode);
		Assert.Contains("Choose a profile", Engine.Screen());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PlayingAnotherProfileReplacesTheKingdomColumn()
	{
		World.Start();
		CreateProfile("Alice");
		Click("Play");
		Click("Change profile");
		Click("Create");
		CreateProfile("Bob");
		Click("Play");

		List<string> screen = Engine.Screen();
		// Exactly one line reads "Change profile", so playing a second profile replaces the
		// kingdom column rather than adding one.
		Assert.Single(screen, _line => _line.Contains("Change profile"));
		Assert.Contains("Bob", screen);
		Assert.DoesNotContain("Alice", screen);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ProfileIsDeletedThroughTheConfirmationPanel()
	{
		World.Start();
		CreateProfile("Alice");
		Click("Edit");
		Click("Alice [icon]");
		Assert.Contains("Delete this profile?", Engine.Screen());
		// Centred in the view.
		InfoPanelBase panel = KingdomManager.interfaceManager.PopupPanels.Find(_panel => _panel is ConfirmationPanel);
		// The panel's position is its corner, so adding half its width and height must land on the
		// view's centre, to three decimals.
		Vector3 centre = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Camera.mainCamera.pixelWidth / 2f, Camera.mainCamera.pixelHeight / 2f, 0f));
		Assert.Equal(centre.x, panel.transform.position.x + panel.Width / 2, 3);
		Assert.Equal(centre.y, panel.transform.position.y + panel.Height / 2, 3);

		Click("Yes");
		Assert.False(new FileIO().CheckExistence("Alice"));
		Assert.DoesNotContain("Alice", Engine.Screen());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LoginWithWrongPasswordShowsTheError()
	{
		LogIn("wrong");

		Assert.Contains("Wrong e-mail or password.", Engine.Screen());
		Assert.False(InfoCarrier.GetInfoCarrier().Online);
		// A failed login leaves the username empty as well as offline.
		Assert.Equal(string.Empty, InfoCarrier.GetInfoCarrier().username);
	}

	[Fact]
	public void LoginWithKnownAccountGoesOnlineAndLogsOut()
	{
		LogIn("secret");

		InfoCarrier carrier = InfoCarrier.GetInfoCarrier();
		Assert.True(carrier.Online);
		Assert.Equal("ann@example.com", carrier.username);
		// A successful login stores the e-mail in PlayerPrefs.
		Assert.Equal("ann@example.com", PlayerPrefs.GetString("dd_user_email"));
		Assert.Contains("Online", Engine.Screen());
		Assert.Contains("Choose a profile", Engine.Screen());

		// Cancel closes the profile chooser that opened after login, which exposes the log-out
		// button.
		Click("Cancel");
		Click("Log out ann");
		Assert.False(carrier.Online);
		Assert.Equal(string.Empty, carrier.username);
		Assert.Contains("Log in", Engine.Screen());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LoginPanelShowsAFailedLoginAndClosesOnSuccess()
	{
		World.Start();
		World.server.AddAccount("ann@example.com", md5.MD5("secret"));
		CreateProfile("Alice");
		// This opens the login panel directly. After a failed attempt it stays open for another
		// try, and it closes on success.
		LoginPanel.CreateNew();
		Play();
		Engine.TypeText("ann@example.com");
		Play();
		Engine.TypeText("wrong");
		Play();
		Click("Login");
		Assert.Contains("Wrong e-mail or password.", Engine.Screen());
		Assert.Contains("e-mail:", Engine.Screen());

		Engine.TypeText("ann@example.com");
		Play();
		Engine.TypeText("secret");
		Play();
		Click("Login");
		Assert.True(InfoCarrier.GetInfoCarrier().Online);
		Assert.DoesNotContain("e-mail:", Engine.Screen());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void SteamTickerGivesUpAfterItsRetries()
	{
		World.Start();
		// Twenty seconds of play outlast the connection ticker's retries, since World leaves no
		// interface set.
		Play(20f);
		Assert.Contains("Unable to connect to Steam", Engine.Screen());
	}

	[Fact]
	public void SettingsChoiceChangesInfoCarrierAndANewPanelShowsIt()
	{
		World.Start();
		SettingsPanel panel = SettingsPanel.CreateNew();
		Play();
		Assert.Contains("Point", Engine.Screen());

		// The filter slider moves one step up and the volume slider one step down.
		EventManager.AddEvent(new SlideChangeEvent(panel.slideFilterMode, 1));
		EventManager.AddEvent(new SlideChangeEvent(panel.slideVolume, -1));
		Play();
		Assert.Equal(FilterModeEnum.Bilinear, InfoCarrier.GetInfoCarrier().FilterMode);
		Assert.Equal(1f, InfoCarrier.GetInfoCarrier().VolumeMaster);

		Click("Close");
		// A new panel showing Bilinear proves that the choice is kept in InfoCarrier, not only in
		// the first panel.
		SettingsPanel.CreateNew();
		Play();
		Assert.Contains("Bilinear", Engine.Screen());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void AdvisorPanelClosesOnItsCloseEvent()
	{
		World.Start();
		// Recording starts before the panel exists, so the event it sends on closing is captured.
		List<GameEvent> closed = World.Record(typeof(UIHideWaitingPanelEvent));
		// The panel closes when a UISplashScreenClosedEvent arrives and then sends
		// UIHideWaitingPanelEvent, which must happen exactly once.
		EventManager.AddEvent(new UIShowAdvisorHandPanelEvent(new List<Vector4>(), new List<Vector3>(),
			"Click the arrow.", new Vector3(10f, 10f, 0f), new TypeWrapper(typeof(UISplashScreenClosedEvent)),
			new UIHideWaitingPanelEvent(), new TypeWrapper()));
		Play();
		Assert.Contains("Click the arrow.", Engine.Screen());

		EventManager.AddEvent(new UISplashScreenClosedEvent());
		Play();
		Assert.DoesNotContain("Click the arrow.", Engine.Screen());
		Assert.Single(closed);
		Assert.Empty(Engine.Errors);
	}
}
