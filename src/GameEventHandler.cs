using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

/// <summary>
/// Receives the events whose exact types are in typeList. Subclasses declare
/// ProcessGameEvent(SomeEvent _event) overloads; an event goes to the overload for its own type,
/// else to the one for its nearest base type.
/// </summary>
public class GameEventHandler
{
	// handler type -> event type -> the overload that takes it (null when there is none)
	private static Dictionary<Type, Dictionary<Type, MethodInfo>> overloads = new Dictionary<Type, Dictionary<Type, MethodInfo>>();

	protected List<System.Type> typeList = new List<System.Type>();
	internal int priority;

	public GameEventHandler(int _priority)
	{
		priority = _priority;
		EventManager.AddHandler(this);
	}

	internal void HandleEvent(GameEvent _event)
	{
		if (!typeList.Contains(_event.GetType())) return;
		MethodInfo method = FindOverload(GetType(), _event.GetType());
		if (method == null) return;
		try
		{
			method.Invoke(this, new object[] { _event });
		}
		catch (TargetInvocationException e)
		{
			// The handler's own exception goes on to the caller, as if called directly.
			ExceptionDispatchInfo.Capture(e.InnerException).Throw();
		}
	}

	private static MethodInfo FindOverload(Type _handlerType, Type _eventType)
	{
		Dictionary<Type, MethodInfo> byEvent;
		if (!overloads.TryGetValue(_handlerType, out byEvent))
		{
			byEvent = new Dictionary<Type, MethodInfo>();
			overloads[_handlerType] = byEvent;
		}
		MethodInfo method;
		if (!byEvent.TryGetValue(_eventType, out method))
		{
			for (Type t = _eventType; t != null && method == null; t = t.BaseType)
			{
				method = _handlerType.GetMethod("ProcessGameEvent", BindingFlags.Instance | BindingFlags.Public | BindingFlags.ExactBinding, null, new Type[] { t }, null);
			}
			byEvent[_eventType] = method;
		}
		return method;
	}
}
