/*
 * Exercises FileIO against the real file system under Application.dataPath and against the game's
 * web server, World.server, which answers these tests' WWW requests. Disk saves are written at
 * once by SaveToDisk, while loads answer through events (LoadKingdomEvent,
 * UIShowProfilePanelEvent, DungeonRunAttachEvent) that appear only after World.Frames. Web saves
 * go through SaveToWeb with the session that LogIn builds, and ServerLoad reads back what the
 * server kept. The version check refuses saves below 34, whether their XML is plain or deflated
 * and hex-encoded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Ionic.Zlib;
using UnityEngine;
using Xunit;

/// <summary>
/// FileIO as the game uses it: saves and runs on disk, the version check, profile names, and the
/// game's web server stand-in (save, out-of-order save, wrong password).
/// </summary>
public class FileIOTests
{
	private const string User = "player@example.com";

	// Without a user name or Steam id, FileIO keeps the saves in this folder.
	private static string SaveFolder
	{
		get { return Application.dataPath + "/Saves/DD_Saves_Default"; }
	}

	/// <summary>
	/// OrderStamp orders the local saves; OrderStampUpload is compared after an upload, where it
	/// takes on the uploaded stamp.
	/// </summary>
	private static SaveData NewSave(int _orderStamp, int _orderStampUpload)
	{
		SaveData save = new SaveData();
		save.OrderStamp = _orderStamp;
		save.OrderStampUpload = _orderStampUpload;
		return save;
	}

	// The test's login: an account on the server, and the session online with its user and hash.
	private static InfoCarrier LogIn(string _password)
	{
		// The account always holds the hash of "secret", while the session gets the hash of
		// _password, so LogIn("wrong") sets up a mismatch.
		World.server.AddAccount(User, md5.MD5("secret"));
		InfoCarrier infoCarrier = InfoCarrier.GetInfoCarrier();
		infoCarrier.username = User;
		infoCarrier.passwordHash = md5.MD5(_password);
		infoCarrier.TestOnline = true;
		infoCarrier.ProfileName = "Kingdom";
		return infoCarrier;
	}

	// What the server holds for the test account's profile.
	private static string ServerLoad(string _profileName)
	{
		WWWForm form = new WWWForm();
		form.AddField("user", User);
		form.AddField("pass", md5.MD5("secret"));
		form.AddField("action", "load");
		form.AddField("profileName", _profileName);
		// This bypasses FileIO and asks the server registered for the URL's host directly, so it
		// shows what was really stored: an empty string means nothing is kept under that profile,
		// and "error" means a refused login.
		return new WWW("https://www.game-cloud.example/SaveLoad.php?junkData=test", form).text;
	}

	[Fact]
	public void SavedProfileLoadsBackWithTheSameOrderStamp()
	{
		World.New();
		FileIO fileIO = new FileIO();
		// SaveToDisk writes without any frame, whereas LoadFromDisk answers with a
		// LoadKingdomEvent that appears after one frame.
		fileIO.SaveToDisk("Kingdom", 7, fileIO.SerializeObject(NewSave(7, 5)));

		List<GameEvent> loaded = World.Record(typeof(LoadKingdomEvent));
		fileIO.LoadFromDisk("Kingdom");
		World.Frames(1);

		Assert.Single(loaded);
		LoadKingdomEvent loadEvent = (LoadKingdomEvent)loaded[0];
		Assert.Equal("Kingdom", loadEvent.profileName);
		SaveData save = fileIO.DeserializeObject(loadEvent.saveData);
		Assert.NotNull(save);
		Assert.Equal(7, save.OrderStamp);
		Assert.Equal(5, save.OrderStampUpload);
		Assert.Equal(fileIO.Version, save.Version);
	}

	[Fact]
	public void SecondSaveLeavesABackup()
	{
		World.New();
		FileIO fileIO = new FileIO();
		string first = fileIO.SerializeObject(NewSave(1, 0));
		string second = fileIO.SerializeObject(NewSave(2, 0));

		fileIO.SaveToDisk("Kingdom", 1, first);
		// The first save has nothing to back up, so no .bak file exists yet.
		Assert.False(File.Exists(SaveFolder + "/Kingdom.sav.bak"));
		fileIO.SaveToDisk("Kingdom", 2, second);

		Assert.Equal(second, File.ReadAllText(SaveFolder + "/Kingdom.sav"));
		// Both files hold the serialized strings exactly as given; the previous content ends up in
		// the .bak file.
		Assert.Equal(first, File.ReadAllText(SaveFolder + "/Kingdom.sav.bak"));
	}

	[Fact]
	public void ExistenceDeletionAndProfileListAgree()
	{
		World.New();
		FileIO fileIO = new FileIO();
		fileIO.SaveToDisk("Beta", 1, fileIO.SerializeObject(NewSave(1, 0)));
		fileIO.SaveToDisk("Alpha", 1, fileIO.SerializeObject(NewSave(1, 0)));
		Assert.True(fileIO.CheckExistence("Alpha"));
		Assert.True(fileIO.CheckExistence("Beta"));
		Assert.False(fileIO.CheckExistence("Gamma"));

		List<GameEvent> lists = World.Record(typeof(UIShowProfilePanelEvent));
		fileIO.LoadProfileList();
		World.Frames(1);
		Assert.Single(lists);
		// The test expects Alpha before Beta, although Beta was saved first, with the names given
		// without the .sav extension.
		Assert.Equal(new List<string> { "Alpha", "Beta" }, ((UIShowProfilePanelEvent)lists[0]).profileNames);

		fileIO.DeleteFromDisk("Alpha");
		Assert.False(fileIO.CheckExistence("Alpha"));
		Assert.True(fileIO.CheckExistence("Beta"));

		fileIO.LoadProfileList();
		World.Frames(1);
		// Each LoadProfileList raises a new UIShowProfilePanelEvent, so the record now holds two,
		// and the second lists only Beta.
		Assert.Equal(2, lists.Count);
		Assert.Equal(new List<string> { "Beta" }, ((UIShowProfilePanelEvent)lists[1]).profileNames);
	}

	[Fact]
	public void SaveOlderThanVersion34IsRefused()
	{
		World.New();
		FileIO fileIO = new FileIO();

		// Version 33 is refused both as plain XML and as deflated, hex-encoded XML, so
		// DeserializeObject accepts either form as input.
		Assert.Null(fileIO.DeserializeObject(SaveOfVersion(33)));
		Assert.Null(fileIO.DeserializeObject(MyBitConverter.ByteArrayToHexString(DeflateStream.CompressString(SaveOfVersion(33)))));

		SaveData accepted = fileIO.DeserializeObject(SaveOfVersion(34));
		Assert.NotNull(accepted);
		Assert.Equal(34, accepted.Version);
		// The accepted save keeps the version it was written with, 34, rather than being raised to
		// the current one.
		Assert.Equal(3, accepted.OrderStamp);
	}

	// A save's XML as an older game wrote it: SerializeObject always writes the current version.
	private static string SaveOfVersion(int _version)
	{
		SaveData save = NewSave(3, 3);
		save.version = _version;
		XmlDocument xmlDoc = new XmlDocument();
		XmlSerializer xmlSerializer = new XmlSerializer();
		// XmlSerializer leaves out properties carrying this attribute type, as FileIO's own
		// serializing is expected to do.
		xmlSerializer.SerializationIgnoredAttributeType = typeof(System.Xml.Serialization.XmlIgnoreAttribute);
		xmlSerializer.Serialize(save, "save", xmlDoc);
		return xmlDoc.OuterXml;
	}

	[Fact]
	public void SavedRunLoadsBackAndADamagedRunIsSkipped()
	{
		World.New();
		FileIO fileIO = new FileIO();
		string guid = Guid.NewGuid().ToString();
		DungeonRunSaveData run = new DungeonRunSaveData(guid, "save-1");
		run.Time = 321;
		run.Badges = 4;
		// Each TypeWrapper has to name the same type again after the round trip, checked through
		// .Type on the loaded run.
		run.Class = new TypeWrapper(typeof(ClassTutorialFighter));
		run.Race = new TypeWrapper(typeof(RaceHuman));
		run.DungeonType = new TypeWrapper(typeof(AdvancedPuzzleDungeon01));
		run.Victory = true;
		run.Escape = false;
		run.Uploaded = true;
		fileIO.SaveDungeonRun("Kingdom", run);

		// A run is stored as <guid>.run in a folder named after the profile, inside the save
		// folder.
		string runFile = SaveFolder + "/Kingdom/" + guid + ".run";
		Assert.True(File.Exists(runFile));
		string saved = File.ReadAllText(runFile);
		// Three damaged runs follow: text that is not hex; the real run cut to about half its
		// length, an even count of characters so it still reads as hex (1002 characters give 1002
		// / 4 * 2 = 500); and valid hex that is not deflate data.
		File.WriteAllText(SaveFolder + "/Kingdom/notHex.run", "this is no run");
		File.WriteAllText(SaveFolder + "/Kingdom/cutShort.run", saved.Substring(0, saved.Length / 4 * 2));
		File.WriteAllText(SaveFolder + "/Kingdom/notDeflate.run", "FFFFFFFF");
		// Constructed without keeping a reference, like the handlers in EventSystemTests, which
		// receive events once they exist.
		new MenuEventHandler();

		List<GameEvent> attached = World.Record(typeof(DungeonRunAttachEvent));
		fileIO.LoadDungeonRuns("Kingdom");
		World.Frames(2);

		// Only the intact run is attached; each damaged file is passed over without an attach
		// event.
		Assert.Single(attached);
		DungeonRunSaveData back = ((DungeonRunAttachEvent)attached[0]).dungeonRunSaveData;
		Assert.Equal(guid, back.RunGuid);
		Assert.Equal("save-1", back.UniqueSaveID);
		Assert.Equal(321, back.Time);
		Assert.Equal(4, back.Badges);
		Assert.Equal(typeof(ClassTutorialFighter), back.Class.Type);
		Assert.Equal(typeof(RaceHuman), back.Race.Type);
		Assert.Equal(typeof(AdvancedPuzzleDungeon01), back.DungeonType.Type);
		Assert.True(back.Victory);
		Assert.False(back.Escape);
		Assert.True(back.Uploaded);
	}

	[Fact]
	public void RunThatCannotBeWrittenWaitsForRetry()
	{
		World.New();
		new MenuEventHandler();
		InfoCarrier.GetInfoCarrier().SaveData = NewSave(1, 0);
		FileIO fileIO = new FileIO();
		DungeonRunSaveData run = new DungeonRunSaveData(Guid.NewGuid().ToString(), "save-1");
		// Class, race and dungeon type share one empty TypeWrapper; only the guid is checked once
		// the retry succeeds.
		run.Class = run.Race = run.DungeonType = new TypeWrapper();
		// A folder where the run's file goes: every write fails until it is gone.
		string runFile = SaveFolder + "/Kingdom/" + run.RunGuid + ".run";
		Directory.CreateDirectory(runFile);

		List<GameEvent> completed = World.Record(typeof(SaveDungeonRunCompleteEvent));
		fileIO.SaveDungeonRun("Kingdom", run);
		World.Frames(5);
		// The failed write still ends with exactly one SaveDungeonRunCompleteEvent and leaves the
		// save-retry panel open.
		Assert.Single(completed);
		Assert.True(InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen);

		Directory.Delete(runFile);
		// Once the folder is gone, clicking Retry writes the run again.
		Assert.True(Engine.Click("Retry"));
		World.Frames(5);
		// Reads the run back in the reverse order of writing: hex text to bytes, inflate, then
		// parse, and compares the guid.
		Assert.Equal(run.RunGuid, DungeonRunParser.ParseDungeonRunString(DeflateStream.UncompressString(MyBitConverter.HexStringToBytes(File.ReadAllText(runFile)))).RunGuid);
		// The engine must have recorded no errors through the failure and the retry.
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ProfileNamesMustBeValidFileNames()
	{
		// A profile name must have 1 to 20 characters; 21 fails, and so does a slash.
		Assert.False(FileIO.IsValidFilename(string.Empty));
		Assert.False(FileIO.IsValidFilename(new string('a', 21)));
		Assert.True(FileIO.IsValidFilename(new string('a', 20)));
		Assert.False(FileIO.IsValidFilename("bad/name"));
		Assert.True(FileIO.IsValidFilename("Kingdom"));
	}

	[Fact]
	public void SaveToWebReachesTheServer()
	{
		World.New();
		InfoCarrier infoCarrier = LogIn("secret");
		List<string> urls = new List<string>();
		// RegisterServer keys by host, so this replaces any handler for that host with one that
		// records each URL before passing the request on to World.server.
		WWW.RegisterServer(GameWebServer.Host, delegate(string _url, WWWForm _form) { urls.Add(_url); return World.server.Answer(_url, _form); });
		FileIO fileIO = new FileIO();
		infoCarrier.SaveData = NewSave(3, 0);
		string data = fileIO.SerializeObject(infoCarrier.SaveData);

		List<GameEvent> completed = World.Record(typeof(SaveKingdomCompleteEvent));
		fileIO.SaveToWeb("Kingdom", 3, 0, data);
		World.Frames(10);

		Assert.Single(completed);
		Assert.False(((SaveKingdomCompleteEvent)completed[0]).failed);
		Assert.True(infoCarrier.Online);
		// The server holds exactly the string that was passed to SaveToWeb.
		Assert.Equal(data, ServerLoad("Kingdom"));
		// Once the server has it, the save is kept on disk as uploaded.
		Assert.Equal(3, infoCarrier.SaveData.OrderStampUpload);
		Assert.True(fileIO.CheckExistence("Kingdom"));
		// The user and password hash go over https only.
		Assert.NotEmpty(urls);
		Assert.All(urls, _url => Assert.StartsWith("https://", _url));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void OutOfOrderSaveOpensCompareSavesPanel()
	{
		World.New();
		InfoCarrier infoCarrier = LogIn("secret");
		FileIO fileIO = new FileIO();
		infoCarrier.SaveData = NewSave(10, 0);
		string newer = fileIO.SerializeObject(infoCarrier.SaveData);
		// The cloud now holds order stamp 10.
		fileIO.SaveToWeb("Kingdom", 10, 0, newer);
		World.Frames(10);
		Assert.Equal(newer, ServerLoad("Kingdom"));
		Assert.DoesNotContain(KingdomManager.interfaceManager.PopupPanels, _panel => _panel is CompareSavesPanel);

		infoCarrier.SaveData = NewSave(5, 0);
		// Stamp 5 is lower than the cloud's 10, so this save is not uploaded: the server keeps the
		// newer one, and a CompareSavesPanel opens instead.
		fileIO.SaveToWeb("Kingdom", 5, 0, fileIO.SerializeObject(infoCarrier.SaveData));
		World.Frames(20);

		Assert.Contains(KingdomManager.interfaceManager.PopupPanels, _panel => _panel is CompareSavesPanel);
		Assert.Equal(newer, ServerLoad("Kingdom"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void OutOfOrderSaveAgainstAnOldCloudSaveOpensNoPanel()
	{
		World.New();
		InfoCarrier infoCarrier = LogIn("secret");
		FileIO fileIO = new FileIO();
		infoCarrier.SaveData = NewSave(10, 0);
		// This time the cloud copy is a version-33 save, which DeserializeObject returns null for;
		// against it, the lower stamp 5 opens no CompareSavesPanel.
		fileIO.SaveToWeb("Kingdom", 10, 0, SaveOfVersion(33));
		World.Frames(10);

		infoCarrier.SaveData = NewSave(5, 0);
		fileIO.SaveToWeb("Kingdom", 5, 0, fileIO.SerializeObject(infoCarrier.SaveData));
		World.Frames(20);

		Assert.DoesNotContain(KingdomManager.interfaceManager.PopupPanels, _panel => _panel is CompareSavesPanel);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void KeepingTheLocalSaveStoresItInTheCloud()
	{
		World.New();
		new MenuEventHandler();
		InfoCarrier infoCarrier = LogIn("secret");
		FileIO fileIO = new FileIO();
		infoCarrier.SaveData = NewSave(1, 0);
		fileIO.SaveToWeb("Kingdom", 1, 0, fileIO.SerializeObject(infoCarrier.SaveData));
		World.Frames(10);

		// A local order stamp of -5, below the cloud's 1.
		infoCarrier.SaveData = NewSave(-5, 0);
		EventManager.AddEvent(new SaveKingdomEvent("Kingdom", null));
		World.Frames(20);
		// The panel shows -4 for this computer: the event raised the local stamp from -5 by one
		// before the comparison.
		Assert.Contains("This computer: save number -4", string.Join(" ", Engine.Screen()));

		Assert.True(Engine.Click("Keep local save"));
		World.Frames(20);
		Assert.DoesNotContain(KingdomManager.interfaceManager.PopupPanels, _panel => _panel is CompareSavesPanel);
		// Keeping the local save uploads it as stamp 2, one above the cloud's 1, so it now ranks
		// as the newer save.
		Assert.Equal(2, fileIO.DeserializeObject(ServerLoad("Kingdom")).OrderStamp);

		List<GameEvent> completed = World.Record(typeof(SaveKingdomCompleteEvent));
		EventManager.AddEvent(new SaveKingdomEvent("Kingdom", null));
		World.Frames(20);
		Assert.Single(completed);
		// The next ordinary save follows on at 3 and is taken without a panel.
		Assert.Equal(3, fileIO.DeserializeObject(ServerLoad("Kingdom")).OrderStamp);
		Assert.DoesNotContain(KingdomManager.interfaceManager.PopupPanels, _panel => _panel is CompareSavesPanel);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void WrongPasswordIsRefused()
	{
		World.New();
		InfoCarrier infoCarrier = LogIn("wrong");
		// Online is set as well as TestOnline, so the test can see it drop to false when the
		// server refuses the login.
		infoCarrier.Online = true;
		FileIO fileIO = new FileIO();
		infoCarrier.SaveData = NewSave(3, 0);

		WWWForm form = new WWWForm();
		form.AddField("user", User);
		form.AddField("pass", md5.MD5("wrong"));
		form.AddField("action", "load");
		form.AddField("profileName", "Kingdom");
		// A direct load with the wrong hash is answered with the text "error".
		Assert.Equal("error", new WWW("https://www.game-cloud.example/SaveLoad.php?junkData=test", form).text);

		List<GameEvent> completed = World.Record(typeof(SaveKingdomCompleteEvent));
		fileIO.SaveToWeb("Kingdom", 3, 0, fileIO.SerializeObject(infoCarrier.SaveData));
		World.Frames(10);

		Assert.Single(completed);
		Assert.False(infoCarrier.Online);
		// The refused save still ends with a complete event, takes the session offline and opens
		// the save-retry panel, while the server keeps nothing under Kingdom.
		Assert.True(infoCarrier.SaveRetryPanelOpen);
		Assert.Equal(string.Empty, ServerLoad("Kingdom"));
		Assert.Empty(Engine.Errors);
	}
}
