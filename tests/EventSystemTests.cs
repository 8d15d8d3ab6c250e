/*
 * Drives EventManager with small private event types and with handlers that log what reached them,
 * then reads the log after World.Frames. A handler starts receiving events once it is constructed,
 * even when no reference to it is kept. It lists the exact types it accepts in typeList and is
 * handed each event through a public ProcessGameEvent overload. The tests fix the queue order of
 * AddEvent, AddEventAtEndOfQueue and AddNextFrameEvent when they are called from inside a handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The event system's rules: the three ways of adding and their order, the overload chosen,
/// priority order, RemoveHandler, and a button firing the event it was given.
/// </summary>
public class EventSystemTests
{
	private class NamedEvent : GameEvent
	{
		public string name;

		public NamedEvent(string _name)
		{
			name = _name;
			storeEvent = false;
		}
	}

	/// <summary>
	/// This derives from NamedEvent but is a type of its own, so it shows both that typeList
	/// matches exact types and that overloads fall back to the nearest base.
	/// </summary>
	private class SubNamedEvent : NamedEvent
	{
		public SubNamedEvent(string _name) : base(_name)
		{
		}
	}

	/// <summary>
	/// Unlike SubNamedEvent, this type has its own overload in OverloadHandler.
	/// </summary>
	private class SpecialEvent : NamedEvent
	{
		public SpecialEvent(string _name) : base(_name)
		{
		}
	}

	/// <summary>
	/// This event can reach only the GameEvent overload.
	/// </summary>
	private class OtherEvent : GameEvent
	{
	}

	/// <summary>Writes "tag:name" to the log for each NamedEvent, then runs the test's reaction.</summary>
	private class LogHandler : GameEventHandler
	{
		public List<string> log;
		public string tag;
		public Action<NamedEvent> reaction;

		public LogHandler(int _priority, string _tag, List<string> _log, Action<NamedEvent> _reaction = null)
			: base(_priority)
		{
			tag = _tag;
			log = _log;
			reaction = _reaction;
			// Only NamedEvent itself is listed, so derived events are not delivered to this
			// handler.
			typeList.Add(typeof(NamedEvent));
		}

		public void ProcessGameEvent(NamedEvent _event)
		{
			log.Add(tag + ":" + _event.name);
			// The reaction runs during handling, which is where the tests call AddEvent,
			// AddEventAtEndOfQueue, AddNextFrameEvent and RemoveHandler.
			if (reaction != null) reaction(_event);
		}
	}

	/// <summary>Logs which overload each event reached.</summary>
	private class OverloadHandler : GameEventHandler
	{
		public List<string> log = new List<string>();

		public OverloadHandler() : base(0)
		{
			typeList.Add(typeof(NamedEvent));
			typeList.Add(typeof(SubNamedEvent));
			typeList.Add(typeof(SpecialEvent));
			typeList.Add(typeof(OtherEvent));
		}

		/// <summary>
		/// This is the catch-all for listed types with no closer overload, here OtherEvent.
		/// </summary>
		public void ProcessGameEvent(GameEvent _event)
		{
			log.Add("GameEvent");
		}

		public void ProcessGameEvent(NamedEvent _event)
		{
			log.Add("NamedEvent");
		}

		public void ProcessGameEvent(SpecialEvent _event)
		{
			log.Add("SpecialEvent");
		}
	}

	/// <summary>
	/// Strips the "tag:" prefix so that the order tests compare names only; an entry with no colon
	/// gives IndexOf -1 and is kept whole.
	/// </summary>
	private static List<string> Names(List<string> _log)
	{
		List<string> names = new List<string>();
		foreach (string entry in _log) names.Add(entry.Substring(entry.IndexOf(':') + 1));
		return names;
	}

	[Fact]
	public void AddEventDuringHandlingComesBeforeEarlierQueuedEvents()
	{
		World.New();
		List<string> log = new List<string>();
		new LogHandler(0, "h", log, delegate(NamedEvent _event)
		{
			if (_event.name == "A")
			{
				EventManager.AddEvent(new NamedEvent("A1"));
				EventManager.AddEvent(new NamedEvent("A2"));
			}
		});

		EventManager.AddEvent(new NamedEvent("A"));
		EventManager.AddEvent(new NamedEvent("B"));
		World.Frames();

		// Events added while A is handled run ahead of B, which was queued earlier, and in the
		// order they were added: A1, then A2.
		Assert.Equal(new List<string> { "A", "A1", "A2", "B" }, Names(log));
	}

	[Fact]
	public void AddEventAtEndOfQueueGoesBehindEverythingQueued()
	{
		World.New();
		List<string> log = new List<string>();
		new LogHandler(0, "h", log, delegate(NamedEvent _event)
		{
			if (_event.name == "A")
			{
				EventManager.AddEventAtEndOfQueue(new NamedEvent("Z"));
				EventManager.AddEvent(new NamedEvent("A1"));
			}
		});

		EventManager.AddEvent(new NamedEvent("A"));
		EventManager.AddEvent(new NamedEvent("B"));
		World.Frames();

		// Z, added to the end while A is handled, runs after B, while A1, added with AddEvent,
		// still runs before B.
		Assert.Equal(new List<string> { "A", "A1", "B", "Z" }, Names(log));
	}

	[Fact]
	public void AddNextFrameEventWaitsForTheNextFrame()
	{
		World.New();
		List<string> log = new List<string>();
		new LogHandler(0, "h", log, delegate(NamedEvent _event)
		{
			if (_event.name == "A") EventManager.AddNextFrameEvent(new NamedEvent("N"));
		});

		EventManager.AddEvent(new NamedEvent("A"));
		World.Frames();
		// N waits for the next frame even though the queue is empty when it is added.
		Assert.Equal(new List<string> { "A" }, Names(log));

		World.Frames();
		Assert.Equal(new List<string> { "A", "N" }, Names(log));
	}

	[Fact]
	public void EachEventReachesTheOverloadForItsTypeElseItsNearestBase()
	{
		World.New();
		OverloadHandler handler = new OverloadHandler();

		EventManager.AddEvent(new NamedEvent("exact"));
		EventManager.AddEvent(new SpecialEvent("exact"));
		EventManager.AddEvent(new SubNamedEvent("base"));
		EventManager.AddEvent(new OtherEvent());
		World.Frames();

		// SubNamedEvent is listed but has no overload of its own, so it reaches the NamedEvent
		// one; OtherEvent reaches the GameEvent one.
		Assert.Equal(new List<string> { "NamedEvent", "SpecialEvent", "NamedEvent", "GameEvent" }, handler.log);
	}

	[Fact]
	public void OnlyEventsOfATypeInTheTypeListAreHandedOut()
	{
		World.New();
		List<string> log = new List<string>();
		new LogHandler(0, "h", log);

		EventManager.AddEvent(new SubNamedEvent("sub"));
		EventManager.AddEvent(new NamedEvent("named"));
		World.Frames();

		// SubNamedEvent derives from NamedEvent but is not listed, so only the plain NamedEvent is
		// handed out.
		Assert.Equal(new List<string> { "h:named" }, log);
	}

	[Fact]
	public void HandlersAreCalledHighestPriorityFirst()
	{
		World.New();
		List<string> log = new List<string>();
		new LogHandler(0, "low", log);
		new LogHandler(1000, "high", log);
		new LogHandler(500, "middle", log);

		EventManager.AddEvent(new NamedEvent("A"));
		World.Frames();

		// The order follows priority, not creation: 1000, then 500, then 0.
		Assert.Equal(new List<string> { "high:A", "middle:A", "low:A" }, log);
	}

	[Fact]
	public void RemoveHandlerStopsDeliveryAtOnce()
	{
		World.New();
		List<string> log = new List<string>();
		// Priority 0, so "first" at priority 10 runs ahead of it on each event and removes it
		// while A is still being handed out.
		LogHandler second = new LogHandler(0, "second", log);
		new LogHandler(10, "first", log, delegate(NamedEvent _event)
		{
			EventManager.RemoveHandler(second);
		});

		EventManager.AddEvent(new NamedEvent("A"));
		EventManager.AddEvent(new NamedEvent("B"));
		World.Frames();

		// "second" never logs, not even for A, which it was due to receive right after "first".
		Assert.Equal(new List<string> { "first:A", "first:B" }, log);
	}

	[Fact]
	public void AButtonFiresTheEventItWasGiven()
	{
		World.New();
		List<GameEvent> events = World.Record(typeof(UISetSplashModeEvent));
		PaperTextButton button = PaperTextButton.CreateNew(4f, 1f, "To login");
		button.transform.position = new Vector3(5f, 5f, 0f);
		// On release, the button is to fire a UISetSplashModeEvent carrying
		// splashScreenMode.login.
		button.AddEvent(MouseEventType.mouseRelease, typeof(UISetSplashModeEvent), splashScreenMode.login);

		// Click is given the button's label and must report a hit; the event appears in the record
		// only after the frame runs.
		Assert.True(Engine.Click("To login"));
		World.Frames();

		Assert.Single(events);
		Assert.Equal(splashScreenMode.login, ((UISetSplashModeEvent)events[0]).splashMode);
	}
}
