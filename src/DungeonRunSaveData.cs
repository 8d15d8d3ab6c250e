/*
 * Holds the record of one dungeon run: elapsed time, badge count, the class, race and dungeon as
 * TypeWrapper values, outcome flags and two identifiers, each exposed through a plain get/set
 * property with no checks.
 */
using UnityEngine;

public class DungeonRunSaveData {
	int time;
	int badges;
	TypeWrapper myClass;
	TypeWrapper myRace;
	TypeWrapper dungeon;
	bool victory;
	bool escape;
	bool uploaded;
	string runGuid;
	string uniqueSaveID;

	/// <summary>
	/// Only the two identifiers and the uploaded flag are set here; time and badges start at 0, the
	/// three wrappers at null, and victory and escape at false.
	/// </summary>
	public DungeonRunSaveData(string _guid, string _uniqueSaveID) {
		this.runGuid = _guid;
		this.uniqueSaveID = _uniqueSaveID;
		this.uploaded = false;
	}

	public int Time {
		get {
			return this.time;
		}
		set {
			this.time = value;
		}
	}

	public int Badges {
		get {
			return this.badges;
		}
		set {
			this.badges = value;
		}
	}

	public TypeWrapper Class {
		get {
			return this.myClass;
		}
		set {
			this.myClass = value;
		}
	}

	public TypeWrapper Race {
		get {
			return this.myRace;
		}
		set {
			this.myRace = value;
		}
	}

	public TypeWrapper DungeonType {
		get {
			return this.dungeon;
		}
		set {
			this.dungeon = value;
		}
	}

	public bool Victory {
		get {
			return this.victory;
		}
		set {
			this.victory = value;
		}
	}

	public bool Escape {
		get {
			return this.escape;
		}
		set {
			this.escape = value;
		}
	}

	/// <summary>
	/// Starts false from the constructor, and only a caller's assignment changes it.
	/// </summary>
	public bool Uploaded {
		get {
			return this.uploaded;
		}
		set {
			this.uploaded = value;
		}
	}

	public string RunGuid {
		get {
			return this.runGuid;
		}
		set {
			this.runGuid = value;
		}
	}

	public string UniqueSaveID {
		get {
			return this.uniqueSaveID;
		}
		set {
			this.uniqueSaveID = value;
		}
	}
}
