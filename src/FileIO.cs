/*
 * Reads and writes player profile saves and dungeon-run records on local disk and, when online
 * mode is on, through a web service. Saves are serialized to XML, deflate-compressed and
 * hex-encoded, then written to up to two folders under Application.dataPath/Saves: one named from
 * md5.MD5 over the username plus verificationHash, and one named by a Steam ID or a fixed default
 * folder. Network work runs as coroutines started on the InfoCarrier object; each posts a form,
 * polls every 0.2 seconds for about 25 seconds, updates the shared Online flag and connection
 * panel, and reports results through EventManager events or retry dialogs. InfoCarrier holds the
 * shared state: credentials, current profile name, SaveData, the dungeon-run upload queue, stat
 * counters and the SaveRetryPanelOpen flag that stops dialogs from stacking.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml;
using Ionic.Zlib;

public class FileIO
{
	/// <summary>
	/// Version stamp written into every serialized save; DeserializeObject compares the stamp it
	/// reads back against this value.
	/// </summary>
	int version = 49;
	/// <summary>
	/// Endpoint used for profile save, load, delete, list and compare requests; every request
	/// appends a new GUID, so no two request URLs are the same.
	/// </summary>
	private string saveLoadURL = "https://www.game-cloud.example/SaveLoad.php?junkData=";
	/// <summary>
	/// Endpoint for uploading and downloading dungeon-run records, with the same GUID suffix on
	/// each request.
	/// </summary>
	private string saveLoadRunsURL = "https://www.game-cloud.example/SaveLoadRunData.php?junkData=";
	/// <summary>
	/// Endpoint for both single stat events and batched stat counters.
	/// </summary>
	private string saveStatsURL = "https://www.game-cloud.example/SaveStatsData.php?junkData=";
	
	
	public int Version
	{
		get{ return version; }
	}

	/// <summary>
	/// Decodes bytes as UTF-8 using a new encoder on each call.
	/// </summary>
	public string UTF8ByteArrayToString(byte[] characters) 
	{ 
		UTF8Encoding encoding = new UTF8Encoding();
		return encoding.GetString(characters);
	}
 
	/// <summary>
	/// Encodes a string to UTF-8 bytes, the inverse of UTF8ByteArrayToString.
	/// </summary>
	public byte[] StringToUTF8ByteArray(string pXmlString) 
	{
		UTF8Encoding encoding = new UTF8Encoding();
		return encoding.GetBytes(pXmlString);
	}
	
	/// <summary>
	/// Produces the on-disk and upload form of a save: the XML text is compressed with the Ionic
	/// zlib DeflateStream helper and the compressed bytes are turned into hex text by
	/// MyBitConverter. The passed SaveData is modified, because its version field is overwritten
	/// before serializing.
	/// </summary>
	public string SerializeObject(SaveData save) 
	{
		XmlDocument xmlDoc = new XmlDocument();   //Represents an XML document, 
        // Initializes a new instance of the XmlDocument class.          

        XmlSerializer xmlSerializer = new XmlSerializer(); 
		
		// Members marked with XmlIgnoreAttribute are left out of the XML.
		xmlSerializer.SerializationIgnoredAttributeType = typeof(XmlIgnoreAttribute);

		// Stamped before serializing so the current version travels inside the output.
		save.version = version;
        xmlSerializer.Serialize(save, "save", xmlDoc);
		
		return (MyBitConverter.ByteArrayToHexString(DeflateStream.CompressString(xmlDoc.OuterXml)));
	}
	
	/// <summary>
	/// Accepts either plain XML or the hex-compressed form made by SerializeObject, plus the
	/// literal "newProfile", which yields an empty SaveData. Returns null for a rejected version or
	/// for any exception, so callers must handle null.
	/// </summary>
	public SaveData DeserializeObject(string _saveData)
	{
		if(_saveData == "newProfile")
		{
			return new SaveData();
		}
		
		try
		{
		// The compressed form contains no readable tags, so a missing Version property tag is
		// taken to mean the text must be hex-decoded and inflated first.
		if(_saveData.IndexOf("<property name=\"Version\"") < 0)
			_saveData = DeflateStream.UncompressString(MyBitConverter.HexStringToBytes(_saveData));
		
		int versionIndex = _saveData.IndexOf("<property name=\"Version\"");
		// If the tag is still absent after decompression, the first search gives -1 and this
		// search with a start index of -1 throws, which ends in the catch and a null result.
		versionIndex = _saveData.IndexOf(">",versionIndex);
		// Reads the digits between the tag's closing '>' and the next '<'. For example, with the
		// text <property name="Version" type="int">49</property>, versionIndex lands on the '>'
		// before 49 and the substring is "49".
		int _saveVersion = int.Parse(_saveData.Substring(versionIndex+1, _saveData.IndexOf("<",versionIndex) - (versionIndex+1) )); 
		// A save is rejected only when its version differs from the current one and is also below
		// 34. So 33 returns null, while 40, 49 or any number above 49 goes on to deserialize.
		if(_saveVersion != version && _saveVersion < 34 )
		{
			return null;
		}
		
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(_saveData);
		
		XmlDeserializer xmlDeserializer = new XmlDeserializer();
		return (SaveData)xmlDeserializer.Deserialize(xmlDoc);
		}
		catch(System.Exception e)
		{
			// Failures are both logged locally and reported as a stat event, then turned into a
			// null result.
			Debug.Log ("LOAD ERROR: " + e.Message);
			EventManager.AddEvent(new SaveStatEvent ("Crash - DeserialiseObject", e.Message) );
			return null;
		}
	}

	/// <summary>
	/// Writes the same text to the Steam-keyed path first and then to the account path. A new file
	/// is written directly. An existing file is written to a ".write" sibling, and FileInfo.Replace
	/// then swaps that sibling in and moves the old file to ".bak", so the previous save is kept.
	/// Any exception raises a warning stat and the disk retry dialog, whose third argument receives
	/// the exception message.
	/// </summary>
	public void SaveToDisk(string _profileName, int _orderStamp, string _xmlData)
	{
		try
		{
		StreamWriter sr;
		FileInfo fi = GetProfileInfo_Steam(_profileName);
		if(fi != null)
		{
			if(!fi.Exists)
			{
				using(sr = fi.CreateText())
					sr.Write(_xmlData);
			}
			else
			{
				FileInfo backUp = new FileInfo(fi.FullName + ".write");
				using(sr = backUp.CreateText())
					sr.Write(_xmlData);
				
				// Replace moves the freshly written file over the original and keeps the old
				// content as the ".bak" backup.
				backUp.Replace(fi.FullName, fi.FullName + ".bak");
			}
		}
		
		// The account path is null when no username is set, and that location is then skipped.
		fi = GetProfileInfo(_profileName);
		if(fi != null)
		{
			if(!fi.Exists)
			{
				using(sr = fi.CreateText())
					sr.Write(_xmlData);
			}
			else
			{
				FileInfo backUp = new FileInfo(fi.FullName + ".write");
				using(sr = backUp.CreateText())
					sr.Write(_xmlData);
				
				backUp.Replace(fi.FullName, fi.FullName + ".bak");
			}
		}
			
		// At this point fi holds the account path, so the login splash appears only when neither
		// location could be resolved.
		if(fi == null && GetProfileInfo_Steam(_profileName) == null)
		{
			SplashPanel.CreateNew();
			EventManager.AddEvent(new UISetSplashModeEvent(splashScreenMode.login));
		}
		}
		catch(System.Exception e)
		{
			
			
			EventManager.AddEvent(new SaveStatEvent ("Warning", "--CAUGHT-- Crash While Saving: " + e.Message) );
			PopupSaveRetry(_profileName, _orderStamp, e.Message);
			
		}
	}
	
	/// <summary>
	/// Starts an upload only when online mode is on and a username exists. An empty username
	/// switches online mode off. Whenever no upload starts, SaveKingdomCompleteEvent is raised
	/// straight away, so anything waiting for the save still gets its completion.
	/// </summary>
	public void SaveToWeb(string _profileName, int _orderStamp, int _orderStampUpload, string _xmlData)
	{
		if(InfoCarrier.GetInfoCarrier().TestOnline)
		{
			if(InfoCarrier.GetInfoCarrier().username != string.Empty)
			{
				InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsave(
				InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash,
				_profileName, _orderStamp, _orderStampUpload, _xmlData
				));
			}
			else
			{
				InfoCarrier.GetInfoCarrier().TestOnline = false;
				
				EventManager.AddEvent(new SaveKingdomCompleteEvent());
			}
		}
		else
		{
			EventManager.AddEvent(new SaveKingdomCompleteEvent());
		}
	}
	
	/// <summary>
	/// Sends one stat record without waiting for it. When offline, nothing is sent or queued.
	/// </summary>
	public void SaveStat(string _action, string _info, string _profileName, string _version)
	{
		if(InfoCarrier.GetInfoCarrier().TestOnline)
		{
			InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsaveStat(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash,
			_profileName, _action, _info, _version)
			);
		}
	}
	
	/// <summary>
	/// Sends batched stat counters. The three lists are read in parallel by index. Online, the
	/// account credentials identify the sender. Offline, a Steam ID is used: either a live one, or
	/// one cached in PlayerPrefs that is accepted only if the stored check value equals md5.MD5
	/// over id + "DD" + id. Any other case sends the counters under the id "-1".
	/// </summary>
	public void SaveStatAccumulator(List<string> _statCode, List<string> _statSubcode, List<int> _changeNum)
	{
		if(InfoCarrier.GetInfoCarrier().TestOnline)
		{
			InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsaveStatAccumulate(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash,
			_statCode, _statSubcode, _changeNum)
			);
		}
		else
		{
			bool _notAvailable = false;
			// The PlayerPrefs cache is consulted only when the Steam interface object is null. If
			// the interface exists but is unavailable or unsubscribed, the counters go out under
			// "-1".
			if(Steamworks.SteamInterface != null)
			{
				if(Steamworks.SteamInterface.IsAvailable)
				{
					if(Steamworks.SteamInterface.Apps.IsSubscribed())
					{
						
						InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsaveStatAccumulate(Steamworks.SteamInterface.User.GetSteamID().AsUInt64.ToString(),
						_statCode, _statSubcode, _changeNum)
						);
						
						// Caches the ID and its check value, so later offline sessions without a
						// Steam interface can still identify the player.
						string _steamID = Steamworks.SteamInterface.User.GetSteamID().ToString();
						PlayerPrefs.SetString("dd_user_steamID", _steamID );
						PlayerPrefs.SetString("dd_user_valid_04", md5.MD5(_steamID + "DD" + _steamID )  );
					}
					else{ _notAvailable = true; }
				}
				else{ _notAvailable = true; }
			}
			else if(PlayerPrefs.HasKey("dd_user_steamID") && PlayerPrefs.HasKey("dd_user_valid_04"))
			{
				string _steamID = PlayerPrefs.GetString("dd_user_steamID");
				if(PlayerPrefs.GetString("dd_user_valid_04") == md5.MD5(_steamID + "DD" + _steamID ))
				{
					InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsaveStatAccumulate(_steamID, _statCode, _statSubcode, _changeNum));
				}
				else{ _notAvailable = true; }
			}
			else{ _notAvailable = true; }
			
			if(_notAvailable)
			{
				InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsaveStatAccumulate("-1", _statCode, _statSubcode, _changeNum));
			}
		}
	}
	
	/// <summary>
	/// Builds one KEY:VALUE line per field, compresses and hex-encodes the text, and writes it as
	/// runGUID.run inside the profile folder at the account location and then at the Steam
	/// location, using the same ".write"/".bak" swap as SaveToDisk. LoadRunData reads these files
	/// back through DungeonRunParser, so the line format must stay in step with that parser.
	/// SaveDungeonRunCompleteEvent is raised whether or not the write failed.
	/// </summary>
	public void SaveDungeonRun(string _profileName, DungeonRunSaveData _dungeonRunSaveData)
	{
		StringBuilder dungeonRunString = new StringBuilder();
		
		dungeonRunString.AppendLine("TIME:" + _dungeonRunSaveData.Time.ToString());
		dungeonRunString.AppendLine("BADGES:" + _dungeonRunSaveData.Badges.ToString());
		dungeonRunString.AppendLine("CLASS:" + _dungeonRunSaveData.Class.TypeString);
		dungeonRunString.AppendLine("RACE:" + _dungeonRunSaveData.Race.TypeString);
		dungeonRunString.AppendLine("DUNGEON:" + _dungeonRunSaveData.DungeonType.TypeString);
		dungeonRunString.AppendLine("VICTORY:" + _dungeonRunSaveData.Victory.ToString());
		dungeonRunString.AppendLine("ESCAPE:" + _dungeonRunSaveData.Escape.ToString());
		dungeonRunString.AppendLine("UPLOADED:" + _dungeonRunSaveData.Uploaded.ToString());
		dungeonRunString.AppendLine("RUNGUID:" + _dungeonRunSaveData.RunGuid);
		dungeonRunString.AppendLine("UNIQUESAVEID:" + _dungeonRunSaveData.UniqueSaveID);

		try
		{
		StreamWriter sr;
		FileInfo export = GetProfileInfo(_profileName, _dungeonRunSaveData.RunGuid);
		// Set when at least one location received the file; if neither did, the login splash is
		// shown.
		bool _anyWritten = false;
		
		string _dataToSave = MyBitConverter.ByteArrayToHexString( DeflateStream.CompressString(dungeonRunString.ToString()));
		
		if(export != null)
		{
			if(!export.Exists)
			{
				using(sr = export.CreateText())
					sr.Write(_dataToSave);
			}
			else
			{
				FileInfo backUp = new FileInfo(export.FullName + ".write");
				using(sr = backUp.CreateText())
					sr.Write(_dataToSave);
				
				backUp.Replace(export.FullName, export.FullName + ".bak");
			}
			_anyWritten = true;
		}
		
		export = GetProfileInfo_Steam(_profileName, _dungeonRunSaveData.RunGuid);
		if(export != null)
		{
			if(!export.Exists)
			{
				using(sr = export.CreateText())
					sr.Write(_dataToSave);
			}
			else
			{
				FileInfo backUp = new FileInfo(export.FullName + ".write");
				using(sr = backUp.CreateText())
					sr.Write(_dataToSave);
				
				backUp.Replace(export.FullName, export.FullName + ".bak");
			}
			_anyWritten = true;
		}
		
		if(!_anyWritten)
		{
			SplashPanel.CreateNew();
			EventManager.AddEvent(new UISetSplashModeEvent(splashScreenMode.login));
		}
		}
		catch(System.Exception e)
		{
			EventManager.AddEvent(new SaveStatEvent ("Warning", "--CAUGHT--Crash While Saving Run: " + e.Message) );
			// After a write failure the run is put on the upload queue, so it is not lost from the
			// session.
			InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Add(_dungeonRunSaveData);
			PopupSaveRetry(_profileName, 0, e.Message);
		}
		
		
		EventManager.AddEvent(new SaveDungeonRunCompleteEvent(_dungeonRunSaveData.RunGuid));
		
		// An upload is attempted only for runs not yet marked Uploaded, and only when online mode
		// is on.
		if(!_dungeonRunSaveData.Uploaded && InfoCarrier.GetInfoCarrier().TestOnline)
		{
				InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsaveRun(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash,
				_profileName, _dungeonRunSaveData
				));
		}
	}
	
	
	/// <summary>
	/// Checks the account location first and looks at the Steam location only when nothing was
	/// found there. Resolving either path creates its folders as a side effect.
	/// </summary>
	public bool CheckExistence(string _profileName)
	{
		bool _exists = false;
		FileInfo profileInfo = GetProfileInfo(_profileName);
		
		if(profileInfo != null && profileInfo.Exists)
		{
			_exists = true;
		}
		
		if(!_exists)
		{
			profileInfo = GetProfileInfo_Steam(_profileName);
			
			if(profileInfo != null && profileInfo.Exists)
			{
				_exists = true;
			}
		}
		
		return _exists;
	}
	
	/// <summary>
	/// In each location, deletes the profile's .sav file and then, recursively, the folder of the
	/// same name that holds its .run files. A failure raises a warning and a DeleteProfileEvent on
	/// the next frame. The server delete is requested when online, whatever happened locally.
	/// </summary>
	public void DeleteFromDisk(string _profileName)
	{
		try
		{
		FileInfo profileInfo = GetProfileInfo(_profileName);
		
		if(profileInfo != null)
		{
			if(profileInfo.Exists	)
			{
				File.Delete(profileInfo.FullName);
				
				// The recursive delete removes every run file stored for the profile, together
				// with its folder.
				Directory.Delete(profileInfo.DirectoryName + "/" + _profileName, true);
			}
		}
		
		profileInfo = GetProfileInfo_Steam(_profileName);
		
		if(profileInfo != null)
		{
			if(profileInfo.Exists	)
			{
				File.Delete(profileInfo.FullName);
				
				Directory.Delete(profileInfo.DirectoryName + "/" + _profileName, true);
			}
		}
		}
		catch(System.Exception e)
		{
			EventManager.AddEvent(new SaveStatEvent ("Warning", "--CAUGHT-- Crash While Deleting: " + e.Message) );
			EventManager.AddNextFrameEvent(new DeleteProfileEvent(_profileName, null));
		}
		if(InfoCarrier.GetInfoCarrier().TestOnline)
		{
				InfoCarrier.GetInfoCarrier().StartCoroutine(WWWdel(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, 
				_profileName
				));
		}
	}
	
	/// <summary>
	/// "default_web" is a special name that loads the "default" profile from the server only, and
	/// does nothing when offline. Any other name is loaded from disk, taking the newer file when
	/// both locations have one. When neither has one, it falls back to a server load, or to the
	/// profile panel when offline.
	/// </summary>
	public void LoadFromDisk(string _profileName)
	{
		if(_profileName == "default_web")
		{
			if(InfoCarrier.GetInfoCarrier().TestOnline)
			{
				InfoCarrier.GetInfoCarrier().StartCoroutine(WWWload(
				InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash,
				"default"
				));
			}
		}
		else
		{
			try
			{
				FileInfo loadFile = null;
				bool pcExists = false;
				bool steamExists = false;

				FileInfo fi = GetProfileInfo(_profileName);
			
				if(fi != null)
				{
					if(fi.Exists)
					{
						pcExists = true;
					}
				}
			
				FileInfo fi_s = GetProfileInfo_Steam(_profileName); 
				if(fi_s != null)
				{
					if(fi_s.Exists)
					{
						steamExists = true;
					}
				}

				
				if(pcExists&&steamExists)
				{
					// Ties go to the account copy, because the comparison uses >=.
					if(fi.LastWriteTime >= fi_s.LastWriteTime)
					{
						loadFile = fi;
					}
					else
					{
						loadFile = fi_s;
					}
				}
				else
				{
					// When only one file exists that one is used; the two checks never both pass
					// here, because the both-exist case was handled above.
					if(steamExists)
					{
						loadFile = fi_s;
					}
					if(pcExists)
					{
						loadFile = fi;
					}
				}

				if(loadFile != null)
				{
					StreamReader sr = File.OpenText(loadFile.FullName);
					string _loadedData = sr.ReadToEnd();
					sr.Close();
					
					// The "default" profile raises LoadProfileEvent and every other name raises
					// LoadKingdomEvent; both receive the raw file text.
					if(_profileName == "default")
					{
						EventManager.AddEvent(new LoadProfileEvent(_loadedData) );
					}
					else
					{
						EventManager.AddEvent(new LoadKingdomEvent(_profileName, _loadedData) );
					}
				}
				else
				{
					if(InfoCarrier.GetInfoCarrier().TestOnline)
					{
						InfoCarrier.GetInfoCarrier().StartCoroutine(WWWload(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, 
						_profileName
						));
					}
					else
					{
						EventManager.AddEvent(new UILoadProfilePanelEvent());
					}
				}
			}
			catch(System.Exception e)
			{
				EventManager.AddEvent(new SaveStatEvent ("Warning", "--CAUGHT-- Crash While Loading: " + e.Message) );
				// On any exception the load is requested again on the next frame through
				// LoadProfileEvent.
				EventManager.AddNextFrameEvent(new LoadProfileEvent(_profileName) );
			}
		}
	}
	
	/// <summary>
	/// Collects .run files from both locations into one list. The list is not de-duplicated, so a
	/// run stored in both folders is attached twice. Every run not yet uploaded is put on the
	/// upload queue, and one SaveAllDungeonRunsEvent is raised if there was any.
	/// LoadRunsCompleteEvent follows, and the server's runs are then fetched when online.
	/// </summary>
	public void LoadDungeonRuns(string _profileName)
	{
		List<DungeonRunSaveData> loadedRuns = new List<DungeonRunSaveData>();
		
		FileInfo loadInfo = GetProfileInfo(_profileName);
		
		if(loadInfo != null)
		{
			LoadRunData(_profileName, loadedRuns, loadInfo);
		}
		
		loadInfo = GetProfileInfo_Steam(_profileName);
		
		if(loadInfo != null)
		{
			LoadRunData(_profileName, loadedRuns, loadInfo);
		}
		
		
		bool _uploadAll = false;
		foreach(DungeonRunSaveData run in loadedRuns)
		{
			EventManager.AddEvent(new DungeonRunAttachEvent(run));
			
			if(!run.Uploaded)
			{
				InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Add(run);
				_uploadAll = true;
			}
		}
			
		if(_uploadAll)
		{
			EventManager.AddEvent(new SaveAllDungeonRunsEvent(_profileName));
		}
		
		EventManager.AddEvent(new LoadRunsCompleteEvent());
		
		if(InfoCarrier.GetInfoCarrier().TestOnline)
		{
				InfoCarrier.GetInfoCarrier().StartCoroutine(WWWloadRuns(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, 
				_profileName
				));
		}
	}
	
	/// <summary>
	/// Reads every *.run file in the profile's subfolder beside the .sav path and appends each
	/// parsed run to loadedRuns. A file whose hex does not decode, or whose data fails to inflate
	/// with a ZlibException, is skipped alone. Any other exception stops the rest of the folder and
	/// requests LoadDungeonRunsEvent on the next frame; runs already added stay in the list.
	/// </summary>
	private static void LoadRunData(string _profileName, List<DungeonRunSaveData> loadedRuns, FileInfo _profileInfo)
	{
		try
		{
			string[] runs = Directory.GetFiles(_profileInfo.DirectoryName + "/" + _profileName + "/", "*.run");
			
			for(int i = 0; i < runs.Length; ++i)
			{
				DungeonRunSaveData newRun = null;
				
				StreamReader sr = File.OpenText(runs[i]);
				string runString = sr.ReadToEnd();
				
				sr.Close();
				
				byte[] _bytes = MyBitConverter.HexStringToBytes(runString);
				
				if(_bytes == null)
				{
					runString = null;
					newRun = null;
				}
				else
				{
					try
					{
						runString = DeflateStream.UncompressString(_bytes);
						newRun = DungeonRunParser.ParseDungeonRunString (runString);
					}
					catch(ZlibException)
					{
						newRun = null;
					}
				}
					
				if(newRun != null)
				{
					loadedRuns.Add(newRun);
				}
			}
		}
		catch(System.Exception e)
		{
			EventManager.AddEvent(new SaveStatEvent ("Warning", "--CAUGHT-- Crash While Loading Run: " + e.Message) );
			EventManager.AddNextFrameEvent(new LoadDungeonRunsEvent(_profileName) );
		}
	}
	
	/// <summary>
	/// Uses the "default" profile path only to find each location's folder, then lists its *.sav
	/// files. Each name has its extension removed, so "Castle.sav" becomes "Castle", and "default"
	/// and duplicates across the two folders are left out. When online, the names are merged with
	/// the server list; when offline, they are sorted and shown.
	/// </summary>
	public void LoadProfileList()
	{
		FileInfo fi = GetProfileInfo("default");
		FileInfo fi_s = GetProfileInfo_Steam("default");
		
		List<string> profileList = new List<string>();

		if(fi != null)
		{
			DirectoryInfo di = new DirectoryInfo(fi.DirectoryName);
			

			FileInfo[] allProfiles = di.GetFiles("*.sav");

			foreach(FileInfo profile in allProfiles)
			{
				string profileName = profile.Name.Substring(0, profile.Name.LastIndexOf("."));
				if(profileName != "default"  &&  !profileList.Contains(profileName))
				profileList.Add(profileName);
			}
		}
		
		if(fi_s != null)
		{
			DirectoryInfo di = new DirectoryInfo(fi_s.DirectoryName);
			

			FileInfo[] allProfiles = di.GetFiles("*.sav");

			foreach(FileInfo profile in allProfiles)
			{
				string profileName = profile.Name.Substring(0, profile.Name.LastIndexOf("."));
				if(profileName != "default"  &&  !profileList.Contains(profileName))
				profileList.Add(profileName);
			}
		}
		
		if(InfoCarrier.GetInfoCarrier().TestOnline)
		{
				InfoCarrier.GetInfoCarrier().StartCoroutine(WWWgetProfiles(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, profileList));
		}
		else
		{
			profileList.Sort();
			EventManager.AddEvent(new UIShowProfilePanelEvent(profileList));
			EventManager.AddEvent(new UIHideWaitingPanelEvent());
		}
	}
	
	
	
	/// <summary>
	/// Returns null when no username is set. Otherwise the folder name comes from md5.MD5 over
	/// username + verificationHash. Folders Saves, Saves/name and, for profiles other than
	/// "default", Saves/name/profile are created before the FileInfo for profile.sav is returned.
	/// </summary>
	private FileInfo GetProfileInfo(string _profileName)
	{
		
		if(InfoCarrier.GetInfoCarrier().username != string.Empty) 
		{
			string lfn = md5.MD5(InfoCarrier.GetInfoCarrier().username + InfoCarrier.GetInfoCarrier().verificationHash);
			// IsValidFilename rejects names over 20 characters, so a longer value loses one
			// leading character per pass. A 26-character value passes after 6 trims. Once the
			// value is down to 5 characters or fewer and still invalid, the username is used
			// instead, cut before its first "@" if that is not at index 0.
			while(!IsValidFilename(lfn))
			{
				if(lfn.Length > 5)
				{
					lfn = lfn.Substring(1);
				}
				else 
				{
					string _nameAlt = InfoCarrier.GetInfoCarrier().username;
					if(_nameAlt.IndexOf("@") > 0)
					{
						_nameAlt = _nameAlt.Substring(0, _nameAlt.IndexOf("@"));
					}
					
					lfn = _nameAlt;
				}
			}

			DirectoryInfo di = new DirectoryInfo(Application.dataPath);
			di.CreateSubdirectory("Saves");
			
			
			di.CreateSubdirectory("Saves/" + lfn);
			if(_profileName != "default")
				di.CreateSubdirectory("Saves/" + lfn + "/" +  _profileName);
		
			return  new FileInfo(Application.dataPath + "/Saves/" + lfn + "/" +  _profileName + ".sav");
		}
		return null;
	}
	
	/// <summary>
	/// Folder choice for the second location. A live Steam ID is used when the interface is
	/// available and subscribed. A PlayerPrefs-cached ID is used only when the interface object is
	/// null. In every other case, and when the cached ID is empty, the shared "DD_Saves_Default"
	/// folder is used. Folders are created as in GetProfileInfo.
	/// </summary>
	private FileInfo GetProfileInfo_Steam(string _profileName)
	{
		string _steamID = null;
		
		bool _available = false;
		if(Steamworks.SteamInterface != null)
		{
			if(Steamworks.SteamInterface.IsAvailable && Steamworks.SteamInterface.Apps.IsSubscribed())
			{
				_steamID = Steamworks.SteamInterface.User.GetSteamID().ToString();
				_available = true;
			}
		}
		else if(PlayerPrefs.HasKey("dd_user_steamID"))
		{
			_steamID = PlayerPrefs.GetString("dd_user_steamID");
			_available = true;
		}
		
		if(_steamID == string.Empty || !_available)
		{
			_steamID = "DD_Saves_Default";
		}
		
		if(_steamID != null)
		{
		string lfn = _steamID;

			DirectoryInfo di = new DirectoryInfo(Application.dataPath);
			di.CreateSubdirectory("Saves");
		
		
			di.CreateSubdirectory("Saves/" + lfn);
			if(_profileName != "default")
				di.CreateSubdirectory("Saves/" + lfn + "/" +  _profileName);
	
			return  new FileInfo(Application.dataPath + "/Saves/" + lfn + "/" +  _profileName + ".sav");
		}
		
		return null;
	}
	
	
	//NEW STUFF FOR RUNS
	private FileInfo GetProfileInfo(string _profileName, string _runGUID)
	{
		
		// Same folder rules as the single-argument GetProfileInfo, but returns runGUID.run inside
		// the profile's subfolder instead of the profile's .sav file.
		if(InfoCarrier.GetInfoCarrier().username != string.Empty) 
		{
		
		string lfn = md5.MD5(InfoCarrier.GetInfoCarrier().username + InfoCarrier.GetInfoCarrier().verificationHash);
		while(!IsValidFilename(lfn))
		{
			if(lfn.Length > 5)
			{
				lfn = lfn.Substring(1);
			}
			else 
			{
				string _nameAlt = InfoCarrier.GetInfoCarrier().username;
				if(_nameAlt.IndexOf("@") > 0)
				{
					_nameAlt = _nameAlt.Substring(0, _nameAlt.IndexOf("@"));
				}
				
				lfn = _nameAlt;
			}
		}

			DirectoryInfo di = new DirectoryInfo(Application.dataPath);
			di.CreateSubdirectory("Saves");
		
			
			
			
		
			di.CreateSubdirectory("Saves/" + lfn);
			
		if(_profileName != "default")
			di.CreateSubdirectory("Saves/" + lfn + "/" +  _profileName);
		return  new FileInfo(Application.dataPath + "/Saves/" + lfn + "/" +  _profileName + "/" +  _runGUID + ".run");
		}
		
		return null;
	}
	
	/// <summary>
	/// Same folder rules as the single-argument Steam version, returning runGUID.run inside the
	/// profile's subfolder.
	/// </summary>
	private FileInfo GetProfileInfo_Steam(string _profileName, string _runGUID)
	{
		string _steamID = null;
		
		bool _available = false;
		if(Steamworks.SteamInterface != null)
		{
			if(Steamworks.SteamInterface.IsAvailable && Steamworks.SteamInterface.Apps.IsSubscribed())
			{
				_steamID = Steamworks.SteamInterface.User.GetSteamID().ToString();
				_available = true;
			}
		}
		else if(PlayerPrefs.HasKey("dd_user_steamID"))
		{
			_steamID = PlayerPrefs.GetString("dd_user_steamID");
			_available = true;
		}
		
		if(_steamID == string.Empty || !_available)
		{
			_steamID = "DD_Saves_Default";
		}
		
		if(_steamID != null)
		{
		string lfn = _steamID;

			DirectoryInfo di = new DirectoryInfo(Application.dataPath);
			di.CreateSubdirectory("Saves");
		
		
			di.CreateSubdirectory("Saves/" + lfn);
			if(_profileName != "default")
				di.CreateSubdirectory("Saves/" + lfn + "/" +  _profileName);
			
	
			return  new FileInfo(Application.dataPath + "/Saves/" + lfn + "/" +  _profileName + "/" +  _runGUID + ".run");
		}
		
		return null;
	}
			// END NEW STUFF FOR RUNS
	
	public static bool IsValidFilename(string _profileName) 
	{
		// Builds a regex character class from the platform's invalid file-name characters, escaped
		// so that none of them is read as regex syntax. Valid names have 1 to 20 characters and
		// none of those characters.
		string strTheseAreInvalidFileNameChars = "[" + Regex.Escape(new string(Path.GetInvalidFileNameChars())) + "]";
		Regex regexContainsInvalidFileNameChars = new Regex(strTheseAreInvalidFileNameChars);

		// if invalid file name characters exist
		if( regexContainsInvalidFileNameChars.IsMatch( _profileName ) )
		{
			return false;
		}
	     
	 	// If the file name is over 20 chars
		if(_profileName.Length > 20 || _profileName.Length == 0)
		{
			return false;
		}
	    // if valid filename
	    return true;
	 }
	
	/// <summary>
	/// When online, fetches the server copy of the current profile so WWWcompareSave can weigh it
	/// against the loaded SaveData; _saving selects which comparison rule is applied.
	/// </summary>
	public void CompareSave(bool _saving)
	{
		if(InfoCarrier.GetInfoCarrier().TestOnline)
		{
			InfoCarrier.GetInfoCarrier().StartCoroutine(WWWcompareSave(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, 
			InfoCarrier.GetInfoCarrier().ProfileName, _saving
			));
		}
	}
	
	#region WWW_CONNECTION
	
	/// <summary>
	/// Treats a transport error, or a body exactly equal to "error", as a failure. A longer body
	/// that merely contains "error" is not caught here, which is why WWWsave tests for it
	/// separately.
	/// </summary>
	public static bool WebConnectionError(WWW _webConnection)
	{
		if(_webConnection.error != null)
		{
			return true;
		}
		else if(_webConnection.text == "error")
		{
			return true;
		}
		
		return false;
	}
	
	
	/// <summary>
	/// Uploads a save, then polls until the request finishes or about 25 seconds pass. Results are
	/// handled only while _profileName is still the current profile or is "default"; after a
	/// profile switch the response is ignored and no completion event is raised. On a failure or
	/// timeout it marks itself offline, raises completion and shows the cloud retry dialog.
	/// </summary>
	IEnumerator WWWsave(string _user, string _pass, string _profileName, int _orderStamp, int _orderStampUpload, string _saveData)
	{
		WWWForm loginform = new WWWForm();
		loginform.AddField("user", _user);
		loginform.AddField("pass", _pass);
		loginform.AddField("action", "save");
		loginform.AddField("profileName", _profileName);
		loginform.AddField("orderStamp", _orderStamp);
		loginform.AddField("orderStampUpload", _orderStampUpload);
		loginform.AddField("saveData", _saveData);
		
		WWW webConnection = new WWW(saveLoadURL + System.Guid.NewGuid().ToString(), loginform); 
		
		float counter = 0;
		while(counter < 25f)
		{
			yield return new WaitForSeconds(0.2f);
			counter += 0.2f;
			
			if(_profileName == InfoCarrier.GetInfoCarrier().ProfileName || _profileName == "default")
			{
				if(webConnection.isDone)
				{
					// Forcing the counter to its limit ends the polling loop after this response
					// is handled.
					counter = 25f;
					
					if(WebConnectionError(webConnection))
					{
							InfoCarrier.GetInfoCarrier().Online = false;
							KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
							
							EventManager.AddEvent(new SaveKingdomCompleteEvent());
							
							PopupSaveRetry(_profileName);
					}
					else
					{
						InfoCarrier.GetInfoCarrier().Online = true;
						KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
					
						// The body is checked in this order: exactly "success", then "error"
						// anywhere ignoring case, then "out_of_order". A body matching none of
						// these is dropped without a completion event.
						if(webConnection.text == "success")
						{
							EventManager.AddEvent(new SaveKingdomCompleteEvent());
							if(_profileName != "default")
							{
								SaveData _save = InfoCarrier.GetInfoCarrier().SaveData;
								if(_save != null)
								{
									// Records the uploaded order stamp on the in-memory save and
									// writes it back to disk, so the local file shows it has been
									// uploaded. The current-profile check above makes sure
									// SaveData belongs to this profile.
									_save.OrderStampUpload = _orderStamp;
								
									string xmlData = SerializeObject(_save);
								
									SaveToDisk(_profileName, _orderStamp, xmlData);
								}
							}
						}
						else if(webConnection.text.IndexOf("error", System.StringComparison.CurrentCultureIgnoreCase) > -1)
						{
							InfoCarrier.GetInfoCarrier().Online = false;
							KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
						
							EventManager.AddEvent(new SaveKingdomCompleteEvent());
							
							PopupSaveRetry(_profileName);
						}
						else if(webConnection.text.IndexOf("out_of_order") > -1)
						{
							// The server reported an order conflict, so the comparison runs in
							// saving mode, which always opens the conflict panel.
							CompareSave(true);
						}
						
					}
				}
			}
		}
		
		if(_profileName == InfoCarrier.GetInfoCarrier().ProfileName || _profileName == "default")
		{
			if(!webConnection.isDone)
			{
				InfoCarrier.GetInfoCarrier().Online = false;
				KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
				EventManager.AddEvent(new SaveKingdomCompleteEvent());
						
				PopupSaveRetry(_profileName);
			}
		}
		
	}
	
	/// <summary>
	/// Downloads a profile. On an error it raises LoadKingdomEvent with empty data, even for
	/// "default", and shows the web retry dialog. A non-empty body is passed on as load data. An
	/// empty body leads to the profile panel for "default", or to the SaveDataString already held
	/// in memory, and failing both to a retry or choose-another-profile panel.
	/// </summary>
	IEnumerator WWWload(string _user, string _pass, string _profileName)
	{
		WWWForm loginform = new WWWForm();
		loginform.AddField("user", _user);
		loginform.AddField("pass", _pass);
		loginform.AddField("action", "load");
		loginform.AddField("profileName", _profileName);
		
		WWW webConnection = new WWW(saveLoadURL + System.Guid.NewGuid().ToString(), loginform); 
		
		float counter = 0;
		while(counter < 25f)
		{
			yield return new WaitForSeconds(0.2f);
			counter += 0.2f;
			if(webConnection.isDone)
			{
				counter = 25f;
				if(WebConnectionError(webConnection))
				{
						InfoCarrier.GetInfoCarrier().Online = false;
						KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
						
						EventManager.AddEvent(new LoadKingdomEvent(_profileName, string.Empty) );
						
						bool dbError = false;
						// Separates a server-side "error" reply from a transport failure before
						// the flag is passed to the dialog.
						if(webConnection.error == null && webConnection.text == "error")
						{
							dbError = true;
						}
						
						PopupWebRetry(_profileName, dbError);
					
				}
				else
				{
					InfoCarrier.GetInfoCarrier().Online = true;
					KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
				
					if(webConnection.text.Length > 0)
					{
						if(_profileName == "default")
						{
							EventManager.AddEvent(new LoadProfileEvent(webConnection.text) );
						}
						else
						{
							EventManager.AddEvent(new LoadKingdomEvent(_profileName, webConnection.text) );
						}
					}
					else
					{
						if(_profileName == "default")
						{
							EventManager.AddEvent(new UILoadProfilePanelEvent());
						}
						else if(InfoCarrier.GetInfoCarrier().SaveDataString.Length > 0)
						{
							EventManager.AddEvent(new LoadKingdomEvent(_profileName, InfoCarrier.GetInfoCarrier().SaveDataString) );
						}
						
						else
						{
							List<ButtonBase> buttonList = new List<ButtonBase>();
				
							SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 90, 90, 3f, 3f);
							errorSprite.Visible = false;
							
							PaperTextButton retryButton = PaperTextButton.CreateNew(3, 1f, TextManager.getTextManager().GetText("System_Button_Retry"));
							PaperTextButton continueButton = PaperTextButton.CreateNew(9, 1f, TextManager.getTextManager().GetText("System_Button_SelectNewProfile"));
							
							retryButton.AddEvent(MouseEventType.mouseRelease, typeof(LoadProfileEvent), _profileName);
							continueButton.AddEvent(MouseEventType.mouseRelease, typeof(UILoadProfilePanelEvent));
							continueButton.AddEvent(MouseEventType.mouseRelease, typeof(MusicReturnToProfilesEvent));
							
							buttonList.Add(retryButton);
							buttonList.Add(continueButton);
				
							ChoicePanel.CreateNew(TextManager.getTextManager().GetText("System_LoadError_Msg"), buttonList, errorSprite, ImageAlign.left);
						}
					}
				}
			}
		}
		
		if(!webConnection.isDone)
		{
			InfoCarrier.GetInfoCarrier().Online = false;
			KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
						
			EventManager.AddEvent(new LoadKingdomEvent(_profileName, string.Empty) );
			
			PopupWebRetry(_profileName, false);
		}
	}
	
	
	/// <summary>
	/// Uses the server's load action to get the remote copy and compares order stamps. When _saving
	/// is true the conflict panel always opens. Otherwise, with local 7/uploaded 7/web 9 the web
	/// save is loaded; with local 8/uploaded 7/web 9 the conflict panel opens; with local
	/// 8/uploaded 7/web 7 nothing happens.
	/// </summary>
	IEnumerator WWWcompareSave(string _user, string _pass, string _profileName, bool _saving)
	{
		WWWForm loginform = new WWWForm();
		loginform.AddField("user", _user);
		loginform.AddField("pass", _pass);
		loginform.AddField("action", "load");
		loginform.AddField("profileName", _profileName);
		
		WWW webConnection = new WWW(saveLoadURL + System.Guid.NewGuid().ToString(), loginform); 
		
		
		
		
		float counter = 0;
		while(counter < 25f)
		{
			yield return new WaitForSeconds(0.2f);
			counter += 0.2f;
			if(webConnection.isDone)
			{
				counter = 25f;
				if(WebConnectionError(webConnection))
				{
						InfoCarrier.GetInfoCarrier().Online = false;
						KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();						
					
				}
				else
				{
					InfoCarrier.GetInfoCarrier().Online = true;
					KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
				
					if(webConnection.text.Length > 0)
					{
						int currentOrder = InfoCarrier.GetInfoCarrier().SaveData.OrderStamp;
						int currentOrderUpload = InfoCarrier.GetInfoCarrier().SaveData.OrderStampUpload;
						
						SaveData websave = DeserializeObject(webConnection.text);
						// An unreadable remote save ends the coroutine at once, with no
						// comparison.
						if(websave == null)
							yield break;
						int webOrder = websave.OrderStamp;
						
						if(_saving)
						{
							//Version sensitive conflict
							CompareSavesPanel.CreateNew(InfoCarrier.GetInfoCarrier().SaveData, websave);
						}
						else 
						{
						
							if(webOrder > currentOrder && currentOrder == currentOrderUpload)
							{
								//WEB HAS SAVES AND LOCAL IS UP TO DATE
								EventManager.AddEvent(new LoadAlternateSaveEvent(_profileName, websave));
							}
							
							else if(webOrder > currentOrderUpload && currentOrder > currentOrderUpload)
							{
								//DATA CONFLICT
								CompareSavesPanel.CreateNew(InfoCarrier.GetInfoCarrier().SaveData, websave);
							}
						}
						
						
					}
				}
			}
		}
		
		
		if(!webConnection.isDone)
		{
			InfoCarrier.GetInfoCarrier().Online = false;
			KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
						
		}
	}
	
	
	/// <summary>
	/// Sends the delete request; the only visible effect of the reply is the Online flag and the
	/// connection panel.
	/// </summary>
	IEnumerator WWWdel(string _user, string _pass, string _profileName)
	{
		WWWForm loginform = new WWWForm();
		loginform.AddField("user", _user);
		loginform.AddField("pass", _pass);
		loginform.AddField("action", "del");
		loginform.AddField("profileName", _profileName);
		
		WWW webConnection = new WWW(saveLoadURL + System.Guid.NewGuid().ToString(), loginform); 
		
		float counter = 0;
		while(counter < 25f)
		{
			yield return new WaitForSeconds(0.2f);
			counter += 0.2f;
			if(webConnection.isDone)
			{
				counter = 25f;
				if(WebConnectionError(webConnection))
				{
						InfoCarrier.GetInfoCarrier().Online = false;
						KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
				}
				else
				{
					InfoCarrier.GetInfoCarrier().Online = true;
					KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
				}
			}
		}
		
		if(!webConnection.isDone)
		{
			InfoCarrier.GetInfoCarrier().Online = false;
			KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
		}
	}
	
	/// <summary>
	/// Fetches the server's profile names. A good reply is split on "&lt;br&gt;", merged with the
	/// local names and sorted. A reply containing md5.MD5("invalid") or an empty reply yields just
	/// the local names, sorted. On an error or timeout the local list is shown in the order it
	/// arrived, and the profile retry dialog opens.
	/// </summary>
	IEnumerator WWWgetProfiles(string _user, string _pass, List<string> _profileList)
	{
		WWWForm loginform = new WWWForm();
		loginform.AddField("user", _user);
		loginform.AddField("pass", _pass);
		loginform.AddField("action", "profileList");
		
		WWW webConnection = new WWW(saveLoadURL + System.Guid.NewGuid().ToString(), loginform); 
		
		float counter = 0;
		while(counter < 25f)
		{
			yield return new WaitForSeconds(0.2f);
			counter += 0.2f;
			if(webConnection.isDone)
			{
				counter = 25f;
				if(WebConnectionError(webConnection))
				{
						InfoCarrier.GetInfoCarrier().Online = false;
						KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
						EventManager.AddEvent(new UIShowProfilePanelEvent(_profileList));
					
						PopupProfileRetry();
						EventManager.AddEvent(new UIHideWaitingPanelEvent());
				}
				else
				{
					InfoCarrier.GetInfoCarrier().Online = true;
					KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
					
					List<string> profiles = null;
					if(webConnection.text != string.Empty)
					{
						//invalid case
						if(webConnection.text.IndexOf( md5.MD5("invalid") ) < 0)
						{
							profiles = new List<string>(webConnection.text.Split(new string[]{"<br>"}, System.StringSplitOptions.RemoveEmptyEntries));
							
							foreach(string profileName in _profileList)
							{
								if(!profiles.Contains(profileName))
								{
									profiles.Add(profileName); 
								}
							}
							
							profiles.Sort();
						}
						else
						{
							profiles = new List<string>();
							
							foreach(string profileName in _profileList)
							{
								if(!profiles.Contains(profileName))
								{
									profiles.Add(profileName); 
								}
							}
							
							profiles.Sort();
						}
					}
					else
					{
							profiles = new List<string>();
							
							foreach(string profileName in _profileList)
							{
								if(!profiles.Contains(profileName))
								{
									profiles.Add(profileName); 
								}
							}
							
							profiles.Sort();
					}
					
					EventManager.AddEvent(new UIHideWaitingPanelEvent());
					EventManager.AddEvent(new UIShowProfilePanelEvent(profiles));
					
				}
			}
		}
		
		if(!webConnection.isDone)
		{
			InfoCarrier.GetInfoCarrier().Online = false;
			KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
			EventManager.AddEvent(new UIShowProfilePanelEvent(_profileList));
						
			PopupProfileRetry();
			EventManager.AddEvent(new UIHideWaitingPanelEvent());
			
		}
	}

	

	
	/// <summary>
	/// Uploads one run's fields. Results are handled only while _profileName is still the current
	/// profile. A body containing "success" marks the run Uploaded and adds it to the upload queue.
	/// Any other reply, an error or a timeout shows the cloud retry dialog and raises
	/// SaveDungeonRunCompleteEvent for the run.
	/// </summary>
	IEnumerator WWWsaveRun(string _user, string _pass, string _profileName, DungeonRunSaveData _dungeonRun)
	{
		WWWForm loginform = new WWWForm();
		loginform.AddField("user", _user);
		loginform.AddField("pass", _pass);
		loginform.AddField("action", "save_run");
		loginform.AddField("profileName", _profileName);
		loginform.AddField("uniqueSaveID", _dungeonRun.UniqueSaveID);
		
		loginform.AddField("run_guid", _dungeonRun.RunGuid);
		loginform.AddField("dungeon_type", _dungeonRun.DungeonType.TypeString);
		loginform.AddField("class_type", _dungeonRun.Class.TypeString);
		loginform.AddField("race_type", _dungeonRun.Race.TypeString);
		loginform.AddField("run_time", _dungeonRun.Time);
		loginform.AddField("run_badges", _dungeonRun.Badges);
		loginform.AddField("run_escape", _dungeonRun.Escape.ToString());
		loginform.AddField("run_victory", _dungeonRun.Victory.ToString());
		WWW webConnection = new WWW(saveLoadRunsURL + System.Guid.NewGuid().ToString(), loginform); 
		
		float counter = 0;
		while(counter < 25f)
		{
			yield return new WaitForSeconds(0.2f);
			counter += 0.2f;
			if(_profileName == InfoCarrier.GetInfoCarrier().ProfileName)
			{
				if(webConnection.isDone)
				{
					counter = 25f;
					if(WebConnectionError(webConnection))
					{
							InfoCarrier.GetInfoCarrier().Online = false;
							
							PopupSaveRetry(_profileName);

							KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
							EventManager.AddEvent(new SaveDungeonRunCompleteEvent(_dungeonRun.RunGuid));
						
					}
					else
					{
						InfoCarrier.GetInfoCarrier().Online = true;
						KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
					
						if(webConnection.text.IndexOf("success") > -1)
						{
							_dungeonRun.Uploaded = true;
							InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Add(_dungeonRun);
		
						}
						else
						{
							InfoCarrier.GetInfoCarrier().Online = false;
							PopupSaveRetry(_profileName);
							KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
							EventManager.AddEvent(new SaveDungeonRunCompleteEvent(_dungeonRun.RunGuid));
						}
					}
				}
			}
		}
			
		if(_profileName == InfoCarrier.GetInfoCarrier().ProfileName)
		{
			if(!webConnection.isDone)
			{
				InfoCarrier.GetInfoCarrier().Online = false;
				PopupSaveRetry(_profileName);
				KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
				EventManager.AddEvent(new SaveDungeonRunCompleteEvent(_dungeonRun.RunGuid));
			}
	
		}
		
	}
	
	/// <summary>
	/// Downloads the server's runs as one body with records separated by the token "NEWLINE".
	/// Records the parser cannot read are dropped. Each parsed run is attached and queued, and
	/// SaveAllDungeonRunsEvent is raised for InfoCarrier's current profile rather than
	/// _profileName. LoadRunsCompleteEvent is raised only on a successful reply, including an empty
	/// one.
	/// </summary>
	IEnumerator WWWloadRuns(string _user, string _pass, string _profileName)
	{
		WWWForm loginform = new WWWForm();
		loginform.AddField("user", _user);
		loginform.AddField("pass", _pass);
		loginform.AddField("action", "load_runs");
		loginform.AddField("profileName", _profileName);
		
		WWW webConnection = new WWW(saveLoadRunsURL + System.Guid.NewGuid().ToString(), loginform); 
		
		float counter = 0;
		while(counter < 25f)
		{
			yield return new WaitForSeconds(0.2f);
			counter += 0.2f;
			if(webConnection.isDone)
			{
				counter = 25f;
				if(WebConnectionError(webConnection))
				{
						InfoCarrier.GetInfoCarrier().Online = false;
						KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
						bool dbError = false;
						if(webConnection.error == null && webConnection.text == "error")
						{
							dbError = true;
						}
						
						PopupWebRetry(_profileName, dbError);
						
				}
				else
				{
					InfoCarrier.GetInfoCarrier().Online = true;
					KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
				
					if(webConnection.text.Length > 0)
					{
						string[] runs = webConnection.text.Split(new string[]{"NEWLINE"}, System.StringSplitOptions.RemoveEmptyEntries);
						List<DungeonRunSaveData> loadedRuns = new List<DungeonRunSaveData>();
						int index = 0;
						while(index < runs.Length)
						{
							DungeonRunSaveData newRun = DungeonRunParser.ParseDungeonRunString(runs[index]);
					
							if(newRun != null)
							{
								loadedRuns.Add(newRun);
							}
							index += 1;
						}
						
						foreach(DungeonRunSaveData run in loadedRuns)
						{
							EventManager.AddEvent(new DungeonRunAttachEvent(run));
							InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Add(run);
						}
						
						EventManager.AddEvent(new SaveAllDungeonRunsEvent(InfoCarrier.GetInfoCarrier().ProfileName));
					}
					
					EventManager.AddEvent(new LoadRunsCompleteEvent());
				}
			}
		}
		
		if(!webConnection.isDone)
		{
			InfoCarrier.GetInfoCarrier().Online = false;
			KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
						
			bool dbError = false;

			PopupWebRetry(_profileName, dbError);
		}
	}
	
	
	
	/// <summary>
	/// Posts a stat record and only waits; the reply is never examined. Polling stops early only
	/// while _profileName is still the current profile; otherwise it runs the full 25 seconds.
	/// </summary>
	IEnumerator WWWsaveStat(string _user, string _pass, string _profileName, string _action, string _info, string _version)
	{
		WWWForm loginform = new WWWForm();
		loginform.AddField("user", _user);
		loginform.AddField("pass", _pass);
		loginform.AddField("action", "save_stat");
		loginform.AddField("profileName", _profileName);
		
		loginform.AddField("stat_action", _action);
		loginform.AddField("stat_info", _info);
		loginform.AddField("stat_version", _version);
		
		WWW webConnection = new WWW(saveStatsURL + System.Guid.NewGuid().ToString(), loginform); 
		
		float counter = 0;
		while(counter < 25f)
		{
			yield return new WaitForSeconds(0.2f);
			counter += 0.2f;
			if(_profileName == InfoCarrier.GetInfoCarrier().ProfileName)
			{
				if(webConnection.isDone)
				{
					counter = 25f;
				}
			}
		}

		
	}
	
	/// <summary>
	/// Before sending, zeroes each StatsList counter keyed "code|subcode". If the request fails,
	/// the sent amounts are added back, so nothing is lost and any counts added meanwhile are kept.
	/// For example, "kills|orc" sends 5 and is zeroed; other code adds 2 during the request; after
	/// a failure it holds 7. _statSubcode and _changeNum must be at least as long as _statCode.
	/// </summary>
	IEnumerator WWWsaveStatAccumulate(string _user, string _pass,
			List<string> _statCode,
			List<string> _statSubcode,
			List<int> _changeNum)
	{
		WWWForm loginform = new WWWForm();
		loginform.AddField("user", _user);
		loginform.AddField("pass", _pass);
		loginform.AddField("action", "save_stat_accumulate_multi");
		for(int i = 0; i < _statCode.Count; ++i)
		{
			loginform.AddField("stat_code_array[]", _statCode[i]);
		    loginform.AddField("stat_subcode_array[]", _statSubcode[i]); 
			loginform.AddField("change_number_array[]", _changeNum[i].ToString() ); 
				
			InfoCarrier.GetInfoCarrier().StatsList[ _statCode[i] + "|" + _statSubcode[i] ] = 0;
		}
		
		WWW webConnection = new WWW(saveStatsURL + System.Guid.NewGuid().ToString(), loginform); 
		
		float counter = 0;
		bool error = false;
		while(counter < 25f)
		{
			yield return new WaitForSeconds(0.2f);
			counter += 0.2f;
			
			if(webConnection.isDone)
			{
				counter = 25f;
				
				if(webConnection.error != null)
				{
					error = true;
				}
				
				// Anything other than the exact body "success", including a transport error or a
				// timeout, counts as a failure and triggers the restore.
				if(webConnection.text != "success")
				{
					error = true;
				}
			}
		}

		if(!webConnection.isDone)
		{
			error = true;
		}
		
		if(error)
		{
			webConnection.Dispose();
			
			for(int i = 0; i < _statCode.Count; ++i)
			{
				InfoCarrier.GetInfoCarrier().StatsList[ _statCode[i] + "|" + _statSubcode[i] ] += _changeNum[i];
			}
		}
		
	}
	
	/// <summary>
	/// Same send-and-restore scheme as the credential version, identified only by a Steam ID, which
	/// may be "-1".
	/// </summary>
	IEnumerator WWWsaveStatAccumulate(string _steamID,
			List<string> _statCode,
			List<string> _statSubcode,
			List<int> _changeNum)
	{
		WWWForm loginform = new WWWForm();
		loginform.AddField("steamID", _steamID);
		loginform.AddField("action", "save_stat_accumulate_multi");
		for(int i = 0; i < _statCode.Count; ++i)
		{
			loginform.AddField("stat_code_array[]", _statCode[i]);
		    loginform.AddField("stat_subcode_array[]", _statSubcode[i]); 
			loginform.AddField("change_number_array[]", _changeNum[i].ToString() ); 
				
			InfoCarrier.GetInfoCarrier().StatsList[ _statCode[i] + "|" + _statSubcode[i] ] = 0;
		}
		
		WWW webConnection = new WWW(saveStatsURL + System.Guid.NewGuid().ToString(), loginform); 
		
		float counter = 0;
		bool error = false;
		while(counter < 25f)
		{
			yield return new WaitForSeconds(0.2f);
			counter += 0.2f;
			
			if(webConnection.isDone)
			{
				counter = 25f;
				
				if(webConnection.error != null)
				{
					error = true;
				}
				
				if(webConnection.text != "success")
				{
					error = true;
				}
			}
		}

		if(!webConnection.isDone)
		{
			error = true;
		}
		
		if(error)
		{
			for(int i = 0; i < _statCode.Count; ++i)
			{
				InfoCarrier.GetInfoCarrier().StatsList[ _statCode[i] + "|" + _statSubcode[i] ] += _changeNum[i];
			}
		}
	}
	#endregion
	
	#region DIALOG_PANEL
	/// <summary>
	/// Cloud-save failure dialog. It is shown only when failures are not being ignored and no retry
	/// panel is open, and never for "default". In those skipped cases, other than "default", only
	/// SaveKingdomCompleteEvent is raised. Retry re-saves the kingdom and its runs and stops
	/// ignoring failures. Continue completes the save and sets IgnoreSaveFail, so later cloud
	/// failures skip the dialog.
	/// </summary>
	private static void PopupSaveRetry(string _profileName)
	{
		if(!InfoCarrier.GetInfoCarrier().IgnoreSaveFail && !InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen)
		{
			if(_profileName != "default")
			{
			List<ButtonBase> buttonList = new List<ButtonBase>();
			
			SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 90, 90, 3f, 3f);
			errorSprite.Visible = false;
			
			PaperTextButton retryButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("System_Button_Retry"));
			PaperTextButton continueButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("System_Button_Continue"), 1);
			
			retryButton.AddEvent(MouseEventType.mouseClick, typeof(SaveKingdomCompleteEvent));
			retryButton.AddEvent(MouseEventType.mouseClick, typeof(SaveKingdomEvent), _profileName, typeof(FileIO));
			retryButton.AddEvent(MouseEventType.mouseClick, typeof(SaveAllDungeonRunsEvent), _profileName);
			retryButton.AddEvent(MouseEventType.mouseClick, typeof(SetIgnoreSaveFailEvent), false);
		
			continueButton.AddEvent(MouseEventType.mouseClick, typeof(SaveKingdomCompleteEvent), true);
			continueButton.AddEvent(MouseEventType.mouseClick, typeof(SetIgnoreSaveFailEvent), true);
		
			buttonList.Add(retryButton);
			buttonList.Add(continueButton);
			
			string buttonText = "There was an error saving to the cloud.\n Retry to attempt to save again, or Continue and save later.";
			
			
			ChoicePanel.CreateNew(buttonText, buttonList, errorSprite, ImageAlign.left);
			
			// Marks the panel as open so further failures do not stack more panels while this flag
			// stays true.
			InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen = true;
			}
		}
		else
		{
			EventManager.AddEvent(new SaveKingdomCompleteEvent());
		}
	}
	
	/// <summary>
	/// Disk-write failure dialog. Unlike the cloud one, it ignores IgnoreSaveFail, offers only
	/// Retry, and appends its third argument to the message; the callers here pass the exception
	/// message. When a panel is already open, or the profile is "default", nothing happens and no
	/// completion event is raised.
	/// </summary>
	private static void PopupSaveRetry(string _profileName, int _orderStamp, string _xmlData)
	{
		if(!InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen)
		{
			if(_profileName != "default")
			{
			List<ButtonBase> buttonList = new List<ButtonBase>();
			
			SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 90, 90, 3f, 3f);
			errorSprite.Visible = false;
			
			PaperTextButton retryButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("System_Button_Retry"));
			
			retryButton.AddEvent(MouseEventType.mouseClick, typeof(SaveKingdomCompleteEvent));
			retryButton.AddEvent(MouseEventType.mouseClick, typeof(SaveKingdomEvent), _profileName, typeof(FileIO));
			retryButton.AddEvent(MouseEventType.mouseClick, typeof(SaveAllDungeonRunsEvent), _profileName);
		
			buttonList.Add(retryButton);
			
			string buttonText = "There was an error writing to the disk.\n Hit retry to attempt to save again.";
			buttonText += _xmlData;
			
			ChoicePanel.CreateNew(buttonText, buttonList, errorSprite, ImageAlign.left);
			
			InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen = true;
			}
		}

	}
	
	/// <summary>
	/// Cloud-load failure dialog, shown only when no retry panel is open. Retry restarts with
	/// InfoCarrier's current profile name, not the _profileName argument. Both buttons clear
	/// IgnoreSaveFail.
	/// </summary>
	private static void PopupWebRetry(string _profileName, bool _dbError)
	{
		if(!InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen)
		{
		List<ButtonBase> buttonList = new List<ButtonBase>();
			
		
		
		string errorString = "There was an error loading from the cloud.\n Retry to attempt to load again, or Continue using local files.";

		SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 90, 90, 3f, 3f);
		errorSprite.Visible = false;
			
		PaperTextButton retryButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("System_Button_Retry"));

		retryButton.AddEvent(MouseEventType.mouseClick, typeof(RestartWithProfileEvent), InfoCarrier.GetInfoCarrier().ProfileName);
		retryButton.AddEvent(MouseEventType.mouseClick, typeof(SetIgnoreSaveFailEvent), false);
		
		buttonList.Add(retryButton);
		
		PaperTextButton continueButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("System_Button_Continue"));

		continueButton.AddEvent(MouseEventType.mouseClick, typeof(SetIgnoreSaveFailEvent), false);

		buttonList.Add(continueButton);
		
			ChoicePanel.CreateNew(errorString, buttonList, errorSprite, ImageAlign.left);
			
			InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen = true;

		}
		
		
	}
	
	/// <summary>
	/// Profile-list failure dialog. It has no open-panel check, so it always appears and then sets
	/// the open flag. Retry reopens the profile panel; Continue has no attached event.
	/// </summary>
	private static void PopupProfileRetry()
	{
		List<ButtonBase> buttonList = new List<ButtonBase>();
			
		SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 90, 90, 3f, 3f);
		errorSprite.Visible = false;
		
		PaperTextButton retryButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("System_Button_Retry"));
		PaperTextButton continueButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("System_Button_Continue"), 1);
		
		retryButton.AddEvent(MouseEventType.mouseRelease, typeof(UILoadProfilePanelEvent));
		
		buttonList.Add(retryButton);
		buttonList.Add(continueButton);
		
		
		string errorString = "There was an error loading profiles from the cloud.\n Retry to attempt to retrieve the list again, or Continue to use local profiles.";
		
		ChoicePanel.CreateNew(errorString, buttonList, errorSprite, ImageAlign.left);
		
		InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen = true;
	}
	#endregion
}
