using System;
using System.Collections.Generic;
using UnityEngine;

public class DungeonRunParser
{
	/// <summary>
	/// Reads back a run in the lines that FileIO.SaveDungeonRun writes (TIME, BADGES, CLASS, RACE,
	/// DUNGEON, VICTORY, ESCAPE, UPLOADED, RUNGUID, UNIQUESAVEID, each "NAME:value"). The three
	/// types are given by their TypeWrapper name. Null when a line is missing, a number or flag
	/// doesn't read, or a type name names no type.
	/// </summary>
	public static DungeonRunSaveData ParseDungeonRunString(string _runString)
	{
		if (_runString == null)
		{
			return null;
		}

		Dictionary<string, string> values = new Dictionary<string, string>();
		foreach (string line in _runString.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
		{
			int colon = line.IndexOf(':');
			if (colon > 0)
			{
				values[line.Substring(0, colon)] = line.Substring(colon + 1);
			}
		}

		string[] names = { "TIME", "BADGES", "CLASS", "RACE", "DUNGEON", "VICTORY", "ESCAPE", "UPLOADED", "RUNGUID", "UNIQUESAVEID" };
		foreach (string name in names)
		{
			if (!values.ContainsKey(name))
			{
				return null;
			}
		}

		int time;
		int badges;
		bool victory;
		bool escape;
		bool uploaded;
		if (!int.TryParse(values["TIME"], out time) || !int.TryParse(values["BADGES"], out badges)
			|| !bool.TryParse(values["VICTORY"], out victory) || !bool.TryParse(values["ESCAPE"], out escape)
			|| !bool.TryParse(values["UPLOADED"], out uploaded))
		{
			return null;
		}

		TypeWrapper myClass = ReadType(values["CLASS"]);
		TypeWrapper myRace = ReadType(values["RACE"]);
		TypeWrapper dungeon = ReadType(values["DUNGEON"]);
		if (myClass == null || myRace == null || dungeon == null)
		{
			return null;
		}

		DungeonRunSaveData run = new DungeonRunSaveData(values["RUNGUID"], values["UNIQUESAVEID"]);
		run.Time = time;
		run.Badges = badges;
		run.Class = myClass;
		run.Race = myRace;
		run.DungeonType = dungeon;
		run.Victory = victory;
		run.Escape = escape;
		run.Uploaded = uploaded;
		return run;
	}

	// An empty name gives an empty TypeWrapper (SaveDungeonRun writes one that way); a name that
	// names no type gives null.
	private static TypeWrapper ReadType(string _typeName)
	{
		TypeWrapper wrapper = new TypeWrapper();
		wrapper.TypeString = _typeName;
		if (wrapper.Type == null && _typeName.Length > 0)
		{
			return null;
		}
		return wrapper;
	}
}
