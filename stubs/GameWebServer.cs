// Stand-in for the game's web server: SaveLoad.php, SaveLoadRunData.php and SaveStatsData.php on
// www.game-cloud.example, which FileIO (and the login) post their forms to. It is reached only
// through the engine stand-in's WWW, once Register() has registered it for that host; there is no
// network. It keeps everything in files in its folder:
//   accounts.txt                 one account a line: "user passwordHash" (the hash is the
//                                lower-case hex MD5 of the password, as the game sends it)
//   USER.account/PROFILE.sav     a profile's save, as sent
//   USER.account/PROFILE.stamp   the order stamp of that save
//   USER.account/PROFILE.runs/   the profile's runs, one file a run, in the lines FileIO's
//                                DungeonRunParser reads
//   stats.txt                    the stat counts, "who<TAB>stat<TAB>count" a line
// (names in file names are escaped as in URLs). It answers each form's action as FileIO reads it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class GameWebServer
{
	public const string Host = "www.game-cloud.example";

	private string folder;

	public GameWebServer(string _folder)
	{
		folder = _folder;
	}

	/// <summary>Registers the server with WWW for its host.</summary>
	public void Register()
	{
		WWW.RegisterServer(Host, Answer);
	}

	/// <summary>Adds a line to the accounts file.</summary>
	public void AddAccount(string _user, string _passwordHash)
	{
		Directory.CreateDirectory(folder);
		File.AppendAllText(Path.Combine(folder, "accounts.txt"), _user + " " + _passwordHash + "\n");
	}

	/// <summary>The response's text for a request to the host.</summary>
	public string Answer(string _url, WWWForm _form)
	{
		string action = _form.GetField("action");

		// Stats may come with a Steam id in place of an account.
		if (action == "save_stat_accumulate_multi" && _form.GetField("steamID") != null)
		{
			return AccumulateStats("steam:" + _form.GetField("steamID"), _form);
		}

		string user = _form.GetField("user");
		bool known = IsAccount(user, _form.GetField("pass"));
		if (action == "login")
		{
			return known ? "success" : "Wrong e-mail or password.";
		}
		if (!known)
		{
			return action == "profileList" ? MD5("invalid") : "error";
		}

		if (action == "profileList")
		{
			return ProfileList(user);
		}
		if (action == "save_stat")
		{
			AddStat(user, _form.GetField("stat_action") + "|" + _form.GetField("stat_info"), 1);
			return "success";
		}
		if (action == "save_stat_accumulate_multi")
		{
			return AccumulateStats(user, _form);
		}

		string profile = _form.GetField("profileName");
		if (string.IsNullOrEmpty(profile))
		{
			return "error";
		}
		string profileFile = Path.Combine(AccountFolder(user), Uri.EscapeDataString(profile));

		switch (action)
		{
			case "save":
				return Save(profileFile, _form);
			case "load":
				return File.Exists(profileFile + ".sav") ? File.ReadAllText(profileFile + ".sav") : string.Empty;
			case "del":
				File.Delete(profileFile + ".sav");
				File.Delete(profileFile + ".stamp");
				if (Directory.Exists(profileFile + ".runs")) Directory.Delete(profileFile + ".runs", true);
				return "success";
			case "save_run":
				return SaveRun(profileFile + ".runs", _form);
			case "load_runs":
				return LoadRuns(profileFile + ".runs");
		}
		return "error";
	}

	private bool IsAccount(string _user, string _passwordHash)
	{
		string accounts = Path.Combine(folder, "accounts.txt");
		if (string.IsNullOrEmpty(_user) || _passwordHash == null || !File.Exists(accounts))
		{
			return false;
		}
		foreach (string line in File.ReadAllLines(accounts))
		{
			string account = line.Trim();
			int space = account.LastIndexOf(' ');
			if (space > 0 && account.Substring(0, space) == _user
				&& string.Equals(account.Substring(space + 1), _passwordHash, StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}
		}
		return false;
	}

	private string AccountFolder(string _user)
	{
		string path = Path.Combine(folder, Uri.EscapeDataString(_user) + ".account");
		Directory.CreateDirectory(path);
		return path;
	}

	// The saved profiles' names but the settings profile "default", as the local list has them.
	private string ProfileList(string _user)
	{
		List<string> names = new List<string>();
		foreach (string file in Directory.GetFiles(AccountFolder(_user), "*.sav"))
		{
			string name = Uri.UnescapeDataString(Path.GetFileNameWithoutExtension(file));
			if (name != "default") names.Add(name);
		}
		names.Sort(StringComparer.Ordinal);
		return string.Join("<br>", names);
	}

	// Refused when the stored save has a newer order stamp than the one sent.
	private string Save(string _profileFile, WWWForm _form)
	{
		int orderStamp;
		string saveData = _form.GetField("saveData");
		if (saveData == null || !int.TryParse(_form.GetField("orderStamp"), out orderStamp))
		{
			return "error";
		}

		int storedStamp;
		if (File.Exists(_profileFile + ".stamp") && int.TryParse(File.ReadAllText(_profileFile + ".stamp"), out storedStamp)
			&& storedStamp > orderStamp)
		{
			return "out_of_order";
		}

		File.WriteAllText(_profileFile + ".sav", saveData);
		File.WriteAllText(_profileFile + ".stamp", orderStamp.ToString());
		return "success";
	}

	// Stored in the lines that FileIO.SaveDungeonRun writes, marked uploaded.
	private string SaveRun(string _runsFolder, WWWForm _form)
	{
		string guid = _form.GetField("run_guid");
		if (string.IsNullOrEmpty(guid))
		{
			return "error";
		}

		StringBuilder run = new StringBuilder();
		run.Append("TIME:" + _form.GetField("run_time") + "\n");
		run.Append("BADGES:" + _form.GetField("run_badges") + "\n");
		run.Append("CLASS:" + _form.GetField("class_type") + "\n");
		run.Append("RACE:" + _form.GetField("race_type") + "\n");
		run.Append("DUNGEON:" + _form.GetField("dungeon_type") + "\n");
		run.Append("VICTORY:" + _form.GetField("run_victory") + "\n");
		run.Append("ESCAPE:" + _form.GetField("run_escape") + "\n");
		run.Append("UPLOADED:True\n");
		run.Append("RUNGUID:" + guid + "\n");
		run.Append("UNIQUESAVEID:" + _form.GetField("uniqueSaveID") + "\n");

		Directory.CreateDirectory(_runsFolder);
		File.WriteAllText(Path.Combine(_runsFolder, Uri.EscapeDataString(guid) + ".run"), run.ToString());
		return "success";
	}

	private string LoadRuns(string _runsFolder)
	{
		if (!Directory.Exists(_runsFolder))
		{
			return string.Empty;
		}
		List<string> files = new List<string>(Directory.GetFiles(_runsFolder, "*.run"));
		files.Sort(StringComparer.Ordinal);
		List<string> runs = new List<string>();
		foreach (string file in files)
		{
			runs.Add(File.ReadAllText(file));
		}
		return string.Join("NEWLINE", runs);
	}

	private string AccumulateStats(string _who, WWWForm _form)
	{
		List<string> codes = _form.GetFields("stat_code_array[]");
		List<string> subcodes = _form.GetFields("stat_subcode_array[]");
		List<string> changes = _form.GetFields("change_number_array[]");
		if (subcodes.Count != codes.Count || changes.Count != codes.Count)
		{
			return "error";
		}

		List<int> numbers = new List<int>();
		foreach (string change in changes)
		{
			int number;
			if (!int.TryParse(change, out number))
			{
				return "error";
			}
			numbers.Add(number);
		}
		for (int i = 0; i < codes.Count; i++)
		{
			AddStat(_who, codes[i] + "|" + subcodes[i], numbers[i]);
		}
		return "success";
	}

	// Adds to the count of a stat for an account (or Steam id) in stats.txt.
	private void AddStat(string _who, string _stat, int _count)
	{
		Directory.CreateDirectory(folder);
		string statsFile = Path.Combine(folder, "stats.txt");
		string key = Uri.EscapeDataString(_who) + "\t" + Uri.EscapeDataString(_stat);

		List<string> lines = File.Exists(statsFile) ? new List<string>(File.ReadAllLines(statsFile)) : new List<string>();
		bool found = false;
		for (int i = 0; i < lines.Count && !found; i++)
		{
			int tab = lines[i].LastIndexOf('\t');
			int count;
			if (tab > 0 && lines[i].Substring(0, tab) == key && int.TryParse(lines[i].Substring(tab + 1), out count))
			{
				lines[i] = key + "\t" + (count + _count);
				found = true;
			}
		}
		if (!found)
		{
			lines.Add(key + "\t" + _count);
		}
		File.WriteAllLines(statsFile, lines);
	}

	private static string MD5(string _text)
	{
		return Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(_text)));
	}
}
