// Stand-in for the Steam client plug-in. No Steam client runs here: the component only sets
// SteamInterface when it wakes, IsAvailable is false, and the ownership check IsSubscribed()
// answers false unless a test's own call sets SteamApps.subscribed.
using UnityEngine;

public class Steamworks : MonoBehaviour
{
	public static SteamClient SteamInterface;

	void Awake()
	{
		SteamInterface = new SteamClient();
	}
}

public class SteamClient
{
	public SteamApps Apps = new SteamApps();
	public SteamUser User = new SteamUser();

	public bool IsAvailable
	{
		get { return false; }
	}
}

public class SteamApps
{
	/// <summary>Only a test's own call may set this.</summary>
	public static bool subscribed = false;

	public bool IsSubscribed()
	{
		return subscribed;
	}
}

public class SteamUser
{
	public SteamID GetSteamID()
	{
		return new SteamID(0);
	}
}

public class SteamID
{
	public ulong AsUInt64;

	public SteamID(ulong _id)
	{
		AsUInt64 = _id;
	}

	public override string ToString()
	{
		return AsUInt64.ToString();
	}
}
