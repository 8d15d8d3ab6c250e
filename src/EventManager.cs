using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's event queue. Events are added through the statics and handed out in Update, every
/// frame, until the queue is empty (events added while handling included). Each event goes to every
/// handler whose typeList holds its exact type, in priority order.
/// </summary>
public class EventManager : MonoBehaviour
{
	private static EventManager current;

	private static List<GameEvent> queue = new List<GameEvent>();
	private static List<GameEvent> nextFrameQueue = new List<GameEvent>();
	// Higher priority numbers are called first; equal priorities in the order they registered.
	private static List<GameEventHandler> handlers = new List<GameEventHandler>();

	private static bool handling;
	// Where AddEvent puts the next event while one is handled: behind those added during the same
	// handling, ahead of everything queued before.
	private static int insertIndex;

	/// <summary>
	/// A new event manager starts a new world: the queues and handlers of the last one are dropped.
	/// </summary>
	void Awake()
	{
		current = this;
		queue = new List<GameEvent>();
		nextFrameQueue = new List<GameEvent>();
		handlers = new List<GameEventHandler>();
		handling = false;
		insertIndex = 0;
	}

	void Update()
	{
		if (current != this) return;

		// Events held for the next frame join the queue now; those added from here on wait again.
		List<GameEvent> held = nextFrameQueue;
		nextFrameQueue = new List<GameEvent>();
		queue.AddRange(held);

		while (queue.Count > 0)
		{
			GameEvent gameEvent = queue[0];
			queue.RemoveAt(0);
			handling = true;
			insertIndex = 0;
			try
			{
				foreach (GameEventHandler handler in new List<GameEventHandler>(handlers))
				{
					// A handler removed while this event is handled gets no more of it.
					if (!handlers.Contains(handler)) continue;
					handler.HandleEvent(gameEvent);
				}
			}
			finally
			{
				handling = false;
				insertIndex = 0;
			}
		}
	}

	/// <summary>
	/// While an event is handled, the new event comes next (after any others added during the same
	/// handling); otherwise it goes to the end of the queue.
	/// </summary>
	public static void AddEvent(GameEvent _event)
	{
		if (handling)
		{
			queue.Insert(insertIndex, _event);
			insertIndex++;
		}
		else
		{
			queue.Add(_event);
		}
	}

	/// <summary>Always behind everything queued.</summary>
	public static void AddEventAtEndOfQueue(GameEvent _event)
	{
		queue.Add(_event);
	}

	/// <summary>Held until the next frame's update.</summary>
	public static void AddNextFrameEvent(GameEvent _event)
	{
		nextFrameQueue.Add(_event);
	}

	public static void RemoveHandler(GameEventHandler _handler)
	{
		handlers.Remove(_handler);
	}

	internal static void AddHandler(GameEventHandler _handler)
	{
		int index = 0;
		while (index < handlers.Count && handlers[index].priority >= _handler.priority) index++;
		handlers.Insert(index, _handler);
	}
}
