using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A clickable object. AddEvent stores an event type with its constructor arguments; on the
/// matching mouse event, while ButtonEnabled, each is built by reflection and queued.
/// </summary>
public class ButtonBase : DDGameObject
{
	public bool ButtonEnabled = true;
	// No audio is played here; the flag is kept for the callers.
	public bool PlaySounds = true;
	public string ToolTip = string.Empty;
	// A tint, kept; nothing is drawn.
	public Color Color = Color.white;

	protected class ButtonEvent
	{
		public MouseEventType mouseEvent;
		public Type type;
		public object[] args;
	}

	protected List<ButtonEvent> events = new List<ButtonEvent>();

	protected SpriteBase normalSprite;
	protected SpriteBase overSprite;
	protected SpriteBase downSprite;

	/// <summary>
	/// The normal sprite shows; the mouse-over and pressed ones stay hidden, as no pointer moves here.
	/// </summary>
	public static ButtonBase CreateNew(float _width, float _height, SpriteBase _normal, SpriteBase _over, SpriteBase _down)
	{
		GameObject g = new GameObject();
		ButtonBase button = (ButtonBase)g.AddComponent(typeof(ButtonBase));
		button.Width = _width;
		button.Height = _height;
		button.normalSprite = _normal;
		button.overSprite = _over;
		button.downSprite = _down;
		foreach (SpriteBase sprite in new SpriteBase[] { _normal, _over, _down })
		{
			button.AddChild(sprite);
			sprite.transform.localPosition = Vector3.zero;
		}
		_over.LockVisibility = true;
		_over.Visible = false;
		_down.LockVisibility = true;
		_down.Visible = false;
		return button;
	}

	/// <summary>
	/// An object[] given as the only argument is the argument list itself (C# params).
	/// </summary>
	public void AddEvent(MouseEventType _mouseEvent, Type _eventType, params object[] _args)
	{
		ButtonEvent buttonEvent = new ButtonEvent();
		buttonEvent.mouseEvent = _mouseEvent;
		buttonEvent.type = _eventType;
		buttonEvent.args = _args;
		events.Add(buttonEvent);
	}

	public void ClearAllEvents()
	{
		events.Clear();
	}

	/// <summary>
	/// Queues the events stored for that mouse event, in the order they were added, enabled or not.
	/// </summary>
	public void FireEvent(MouseEventType _mouseEvent)
	{
		foreach (ButtonEvent buttonEvent in events)
		{
			if (buttonEvent.mouseEvent == _mouseEvent)
			{
				EventManager.AddEvent((GameEvent)Activator.CreateInstance(buttonEvent.type, buttonEvent.args));
			}
		}
	}

	protected virtual void OnMouseDown()
	{
		if (ButtonEnabled)
		{
			FireEvent(MouseEventType.mouseClick);
		}
	}

	protected virtual void OnMouseUp()
	{
		if (ButtonEnabled)
		{
			FireEvent(MouseEventType.mouseRelease);
		}
	}
}
