using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in and the game keep their state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh world for a test: the engine reset, a new empty data folder, and the game's web
/// server stand-in registered for its host.
/// </summary>
public static class World
{
	public static GameWebServer server;

	/// <summary>
	/// The parts that the game's start puts in place, without the start itself: InfoCarrier, the
	/// event system and KingdomManager's managers.
	/// </summary>
	public static void New()
	{
		Fresh();
		GameObject g = new GameObject("World");
		g.AddComponent(typeof(InfoCarrier));
		g.AddComponent(typeof(EventManager));
		KingdomManager.interfaceManager = new InterfaceManager();
		KingdomManager.questManager = new QuestManager();
		KingdomManager.toastManager = new ToastManager();
	}

	/// <summary>A fresh world with the game started as the player starts it.</summary>
	public static void Start()
	{
		Fresh();
		new GameObject("GameStart").AddComponent(typeof(GameStart));
		Frames(3);
	}

	private static void Fresh()
	{
		Engine.Reset();
		Engine.Output = delegate { };
		Steamworks.SteamInterface = null;
		SteamApps.subscribed = false;
		GameManager.player = null;
		Application.dataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"), "Data");
		server = new GameWebServer(Application.dataPath + "/WebServer");
		server.Register();
	}

	public static void Frames(int _count = 1)
	{
		for (int i = 0; i < _count; i++) Engine.Frame();
	}

	/// <summary>Every event of those exact types that is handed out from now on.</summary>
	public static List<GameEvent> Record(params Type[] _types)
	{
		return new EventRecorder(_types).events;
	}

	private class EventRecorder : GameEventHandler
	{
		public List<GameEvent> events = new List<GameEvent>();

		public EventRecorder(Type[] _types) : base(0)
		{
			typeList.AddRange(_types);
		}

		public void ProcessGameEvent(GameEvent _event)
		{
			events.Add(_event);
		}
	}
}
