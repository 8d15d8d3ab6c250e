/*
 * Handles the splash screen, profile, save, login and settings events, mostly by passing the work
 * to a FileIO it owns or by writing values into the shared InfoCarrier. It registers at priority
 * 500 and lists in typeList every event type it takes; each one needs a matching public
 * ProcessGameEvent overload, which GameEventHandler finds by reflection. The login request runs as
 * a coroutine on the InfoCarrier, and its results come back as events queued on the EventManager.
 * Saving keeps IsSaving set from the start of a write until SaveKingdomCompleteEvent clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Joins the events of the splash screen, FileIO and the settings to the members they are meant
/// for: the splash panel's modes, the profile files, login, saving and the settings.
/// </summary>
public class MenuEventHandler : GameEventHandler
{
	/// <summary>
	/// Every disk, web, profile list and dungeon run call made by this handler goes through this
	/// one FileIO instance.
	/// </summary>
	protected FileIO fileIO = new FileIO();
	/// <summary>
	/// WWWlogin adds a new GUID to this address for each request, so no two login requests use the
	/// same address.
	/// </summary>
	private string loginURL = "https://www.game-cloud.example/SaveLoad.php?junkData=";
	// The kingdom's side column of the profile played last.
	protected KingdomSideInfoPanel kingdomColumn;

	/// <summary>
	/// Priority 500 puts this handler ahead of lower ones, such as the InterfaceManager at 100, for
	/// any event they both take.
	/// </summary>
	public MenuEventHandler()
		: base(500)
	{
		// typeList is matched against the event's exact type, so an event of a type derived from
		// one listed here is not received.
		typeList.Add(typeof(UISetSplashModeEvent));
		typeList.Add(typeof(UIShowProfileCreatePanelEvent));
		typeList.Add(typeof(UIShowProfilePanelEvent));
		typeList.Add(typeof(UILoadProfilePanelEvent));
		typeList.Add(typeof(LoadProfileEvent));
		typeList.Add(typeof(LoadKingdomEvent));
		typeList.Add(typeof(LoadAlternateSaveEvent));
		typeList.Add(typeof(CreateNewProfileEvent));
		typeList.Add(typeof(RestartWithProfileEvent));
		typeList.Add(typeof(ConfirmChoiceEvent));
		typeList.Add(typeof(DeleteProfileEvent));
		typeList.Add(typeof(SaveKingdomEvent));
		typeList.Add(typeof(SaveKingdomCompleteEvent));
		typeList.Add(typeof(SetIgnoreSaveFailEvent));
		typeList.Add(typeof(SaveAllDungeonRunsEvent));
		typeList.Add(typeof(SaveDungeonRunEvent));
		typeList.Add(typeof(LoadDungeonRunsEvent));
		typeList.Add(typeof(SaveStatEvent));
		typeList.Add(typeof(UIOpenExternalLinkEvent));
		typeList.Add(typeof(UIInitiateNewKingdom));
		typeList.Add(typeof(LoginAttemptEvent));
		typeList.Add(typeof(LogoutGameEvent));
		typeList.Add(typeof(VolumeSetEvent));
		typeList.Add(typeof(EffectsVolumeSetEvent));
		typeList.Add(typeof(SelectorOpacitySetEvent));
		typeList.Add(typeof(ToggleDragModeEvent));
		typeList.Add(typeof(ToggleInvertButtonEvent));
		typeList.Add(typeof(FilterModeSetEvent));
		typeList.Add(typeof(MusicSetGlobalVolumeEvent));
		typeList.Add(typeof(UIShowAdvisorHandPanelEvent));
		typeList.Add(typeof(CodexAddEffectEnemyEntryEvent));
	}

	/// <summary>
	/// The mode is set before RefreshPanel, so the panel redraws for the new mode.
	/// </summary>
	private static void ShowSplash(splashScreenMode _mode)
	{
		SplashPanel panel = SplashPanel.CreateNew();
		panel.Mode = _mode;
		panel.RefreshPanel();
	}

	#region Splash and profiles

	public void ProcessGameEvent(UISetSplashModeEvent _event)
	{
		ShowSplash(_event.splashMode);
	}

	public void ProcessGameEvent(UIShowProfileCreatePanelEvent _event)
	{
		ShowSplash(splashScreenMode.profile_create);
	}

	public void ProcessGameEvent(UIShowProfilePanelEvent _event)
	{
		// The profile names are set before ShowSplash sets the mode and refreshes the panel.
		SplashPanel.CreateNew().ProfileNames = _event.profileNames;
		ShowSplash(splashScreenMode.profile_choose);
	}

	public void ProcessGameEvent(UILoadProfilePanelEvent _event)
	{
		// FileIO builds the profile list; this handler shows nothing itself for this event.
		fileIO.LoadProfileList();
	}

	/// <summary>
	/// Carries a profile name to load, or the loaded data of "default", which leads on to the
	/// profile list.
	/// </summary>
	public void ProcessGameEvent(LoadProfileEvent _event)
	{
		// A name that FileIO.IsValidFilename turns down is not loaded, and the profile list is
		// requested instead; because AddEvent is called during handling, that request runs right
		// after this event, ahead of anything queued earlier.
		if (FileIO.IsValidFilename(_event.profileName))
		{
			fileIO.LoadFromDisk(_event.profileName);
		}
		else
		{
			EventManager.AddEvent(new UILoadProfilePanelEvent());
		}
	}

	public void ProcessGameEvent(LoadKingdomEvent _event)
	{
		// The parsed object and the raw text are stored together, so SaveData and SaveDataString
		// describe the same save.
		InfoCarrier.GetInfoCarrier().SaveData = fileIO.DeserializeObject(_event.saveData);
		InfoCarrier.GetInfoCarrier().SaveDataString = _event.saveData;
	}

	public void ProcessGameEvent(LoadAlternateSaveEvent _event)
	{
		InfoCarrier.GetInfoCarrier().SaveData = _event.saveData;
		// This runs the reverse way from LoadKingdomEvent: the object arrives and the text is
		// produced from it, which keeps the two in step.
		InfoCarrier.GetInfoCarrier().SaveDataString = fileIO.SerializeObject(_event.saveData);
	}

	public void ProcessGameEvent(CreateNewProfileEvent _event)
	{
		// The checks run in order, and the first one that fails sets the error text; a profile is
		// only written when the name is valid and not already taken.
		if (!FileIO.IsValidFilename(_event.profileName))
		{
			SplashPanel.CreateNew().NewProfileErrorText = "A profile name needs 1 to 20 letters, digits or spaces.";
		}
		else if (fileIO.CheckExistence(_event.profileName))
		{
			SplashPanel.CreateNew().NewProfileErrorText = "A profile with that name already exists.";
		}
		else
		{
			InfoCarrier.GetInfoCarrier().ProfileName = _event.profileName;
			SaveData save = new SaveData();
			InfoCarrier.GetInfoCarrier().SaveData = save;
			// A new profile is written to disk under the new save's own OrderStamp, then the entry
			// screen is shown; this path does not upload it to the web.
			fileIO.SaveToDisk(_event.profileName, save.OrderStamp, fileIO.SerializeObject(save));
			ShowSplash(splashScreenMode.entry);
		}
	}

	public void ProcessGameEvent(RestartWithProfileEvent _event)
	{
		InfoCarrier.GetInfoCarrier().ProfileName = _event.profileName;
		ShowSplash(splashScreenMode.entry);
	}

	public void ProcessGameEvent(ConfirmChoiceEvent _event)
	{
		ConfirmationPanel.CreateNew(_event.text, _event.eventType, _event.eventArgs);
	}

	public void ProcessGameEvent(DeleteProfileEvent _event)
	{
		// The file is deleted whether or not a listing was given; with a null listing the splash
		// list is left unchanged.
		fileIO.DeleteFromDisk(_event.profileName);
		if (_event.listing != null)
		{
			SplashPanel.CreateNew().removeProfileListing(_event.profileName, (DDGameObject)_event.listing);
		}
	}

	public void ProcessGameEvent(UIInitiateNewKingdom _event)
	{
		// The profile is read from disk again before the new kingdom's column is built.
		fileIO.LoadFromDisk(InfoCarrier.GetInfoCarrier().ProfileName);
		// The previous column is destroyed before a new one is made, so only one column stays
		// referenced; the header is the first panel added to the new column.
		if (kingdomColumn != null) kingdomColumn.Destroy();
		kingdomColumn = KingdomSideInfoPanel.CreateNew();
		kingdomColumn.AddPanel(KingdomSidePanel_Header.CreateNew(kingdomColumn));
	}

	public void ProcessGameEvent(UIOpenExternalLinkEvent _event)
	{
		Application.OpenURL(_event.url);
	}

	#endregion

	#region Saves

	public void ProcessGameEvent(SaveKingdomEvent _event)
	{
		// The in-memory save is changed in place, so its new OrderStamp remains after the write.
		SaveData save = InfoCarrier.GetInfoCarrier().SaveData;
		// Kept over the cloud's save, the local one is numbered after it.
		if (_event.callerType == typeof(CompareSavesPanel))
		{
			foreach (InfoPanelBase panel in KingdomManager.interfaceManager.PopupPanels)
			{
				// For example, a local stamp of 4 against an open CompareSavesPanel whose web save
				// has 7 gives max 7, then 8 after the increment; with any other caller, 4 simply
				// becomes 5.
				if (panel is CompareSavesPanel) save.OrderStamp = Mathf.Max(save.OrderStamp, ((CompareSavesPanel)panel).webSave.OrderStamp);
			}
		}
		save.OrderStamp++;
		string saveData = fileIO.SerializeObject(save);
		// IsSaving is set before either write begins and is only cleared by
		// SaveKingdomCompleteEvent.
		InfoCarrier.GetInfoCarrier().IsSaving = true;
		fileIO.SaveToDisk(_event.profileName, save.OrderStamp, saveData);
		// The disk copy and the web copy receive the same serialized text and the same stamp.
		fileIO.SaveToWeb(_event.profileName, save.OrderStamp, save.OrderStampUpload, saveData);
	}

	public void ProcessGameEvent(SaveKingdomCompleteEvent _event)
	{
		InfoCarrier.GetInfoCarrier().IsSaving = false;
		// A finished save also clears the flag that marks a save retry panel as open.
		InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen = false;
	}

	public void ProcessGameEvent(SetIgnoreSaveFailEvent _event)
	{
		InfoCarrier.GetInfoCarrier().IgnoreSaveFail = _event.ignore;
		// Choosing whether to ignore save failures closes the retry state as well.
		InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen = false;
	}

	public void ProcessGameEvent(SaveAllDungeonRunsEvent _event)
	{
		// The loop walks a copy, and the queue is emptied before any save starts, so the queue can
		// change during the saves without disturbing the loop; each run present when the event
		// arrives is passed to SaveDungeonRun once.
		List<DungeonRunSaveData> runs = new List<DungeonRunSaveData>(InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue);
		InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Clear();
		foreach (DungeonRunSaveData run in runs)
		{
			fileIO.SaveDungeonRun(_event.profileName, run);
		}
	}

	public void ProcessGameEvent(SaveDungeonRunEvent _event)
	{
		fileIO.SaveDungeonRun(_event.profileName, _event.dungeonRunSaveData);
	}

	public void ProcessGameEvent(LoadDungeonRunsEvent _event)
	{
		fileIO.LoadDungeonRuns(_event.profileName);
	}

	public void ProcessGameEvent(SaveStatEvent _event)
	{
		// The current profile name and FileIO's version, as text, are sent along with each stat.
		fileIO.SaveStat(_event.action, _event.info, InfoCarrier.GetInfoCarrier().ProfileName, fileIO.Version.ToString());
	}

	#endregion

	#region Login

	public void ProcessGameEvent(LoginAttemptEvent _event)
	{
		// A blank user name, or a hash equal to md5.MD5 of the empty string, is refused before any
		// request is made.
		if (_event.username == string.Empty || _event.passwordHash == md5.MD5(string.Empty))
		{
			ReportLoginError("Please enter your e-mail and password.");
		}
		else
		{
			// This handler is not a MonoBehaviour, so the coroutine runs on the InfoCarrier
			// component.
			InfoCarrier.GetInfoCarrier().StartCoroutine(WWWlogin(_event.username, _event.passwordHash, _event.remember));
		}
	}

	public void ProcessGameEvent(LogoutGameEvent _event)
	{
		// Logging out clears the stored credentials and both online flags, then refreshes the
		// connection panel so it shows the change.
		InfoCarrier.GetInfoCarrier().username = string.Empty;
		InfoCarrier.GetInfoCarrier().passwordHash = string.Empty;
		InfoCarrier.GetInfoCarrier().TestOnline = false;
		InfoCarrier.GetInfoCarrier().Online = false;
		KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
		ShowSplash(splashScreenMode.entry);
	}

	private static void ReportLoginError(string _error)
	{
		// The error is shown on the splash panel and on each open LoginPanel.
		SplashPanel.CreateNew().LoginErrorText = _error;
		foreach (InfoPanelBase panel in KingdomManager.interfaceManager.PopupPanels)
		{
			if (panel is LoginPanel) ((LoginPanel)panel).ReportLoginError(_error);
		}
	}

	IEnumerator WWWlogin(string _user, string _pass, bool _remember)
	{
		WWWForm loginform = new WWWForm();
		loginform.AddField("user", _user);
		loginform.AddField("pass", _pass);
		loginform.AddField("action", "login");

		WWW webConnection = new WWW(loginURL + System.Guid.NewGuid().ToString(), loginform);

		float counter = 0;
		// The request is polled every 0.2 seconds until it finishes or about 25 seconds have
		// passed.
		while (counter < 25f && !webConnection.isDone)
		{
			yield return new WaitForSeconds(0.2f);
			counter += 0.2f;
		}

		// A timeout and a transport error both produce the same message.
		if (!webConnection.isDone || webConnection.error != null)
		{
			ReportLoginError("Unable to reach the server. Please try again later.");
		}
		else if (webConnection.text != "success")
		{
			// Any reply other than the exact text "success" is shown to the player as the error
			// message.
			ReportLoginError(webConnection.text);
		}
		else
		{
			InfoCarrier.GetInfoCarrier().username = _user;
			InfoCarrier.GetInfoCarrier().passwordHash = _pass;
			InfoCarrier.GetInfoCarrier().TestOnline = true;
			InfoCarrier.GetInfoCarrier().Online = true;
			KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
			if (_remember)
			{
				// Only the user name is remembered in PlayerPrefs, and only when remember was
				// asked for.
				PlayerPrefs.SetString("dd_user_email", _user);
			}
			foreach (InfoPanelBase panel in KingdomManager.interfaceManager.PopupPanels)
			{
				// The login panels are closed through events rather than directly, so PopupPanels
				// does not change while this loop walks it; AddEvent keeps these events in the
				// order they were added.
				if (panel is LoginPanel) EventManager.AddEvent(new UIClosePanelEvent(panel));
			}
			EventManager.AddEvent(new UISetSplashModeEvent(splashScreenMode.entry));
			// After a login succeeds, the default profile is loaded again.
			EventManager.AddEvent(new LoadProfileEvent("default"));
		}
	}

	#endregion

	#region Settings

	public void ProcessGameEvent(VolumeSetEvent _event)
	{
		// Each settings handler stores its value on the InfoCarrier and does nothing more.
		InfoCarrier.GetInfoCarrier().VolumeMaster = _event.volume;
	}

	public void ProcessGameEvent(EffectsVolumeSetEvent _event)
	{
		InfoCarrier.GetInfoCarrier().EffectsVolumeMaster = _event.volume;
	}

	public void ProcessGameEvent(SelectorOpacitySetEvent _event)
	{
		InfoCarrier.GetInfoCarrier().SelectorOpacity = _event.opacity;
	}

	public void ProcessGameEvent(ToggleDragModeEvent _event)
	{
		InfoCarrier.GetInfoCarrier().DragSelectMode = _event.dragMode;
	}

	public void ProcessGameEvent(ToggleInvertButtonEvent _event)
	{
		InfoCarrier.GetInfoCarrier().EnemySelectButton = _event.buttonMode;
	}

	public void ProcessGameEvent(FilterModeSetEvent _event)
	{
		InfoCarrier.GetInfoCarrier().FilterMode = _event.filterMode;
	}

	public void ProcessGameEvent(MusicSetGlobalVolumeEvent _event)
	{
		// The music volume goes to the MusicManager, not to the InfoCarrier.
		MusicManager.GetMusicManager().Volume = _event.volume;
	}

	#endregion

	#region Advisor and codex

	public void ProcessGameEvent(UIShowAdvisorHandPanelEvent _event)
	{
		// The new handler is not kept here; its GameEventHandler constructor registers it with the
		// EventManager, which holds it from then on.
		new AdvisorHandsPanelHandler(AdvisorHandsPanel.CreateNew(_event), _event.closeEventType);
	}

	public void ProcessGameEvent(CodexAddEffectEnemyEntryEvent _event)
	{
		InfoCarrier carrier = InfoCarrier.GetInfoCarrier();
		// Nothing is added when CodexEntries is null, and an entry already present is not added a
		// second time; a new entry is also added to CodexEntriesNew when that list exists.
		if (carrier.CodexEntries != null && !carrier.CodexEntries.Contains(_event.entry))
		{
			carrier.CodexEntries.Add(_event.entry);
			if (carrier.CodexEntriesNew != null) carrier.CodexEntriesNew.Add(_event.entry);
		}
	}

	#endregion
}
