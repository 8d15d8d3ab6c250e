using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows one of its choices between two arrows; each arrow raises a SlideChangeEvent, and the
/// selector then steps to the previous or next choice and fires that choice's event. Each choice
/// maps its shown text to an event type and that event's constructor arguments.
/// </summary>
public class SlideSelector : DDGameObject
{
	protected Dictionary<string, KeyValuePair<Type, object[]>> choices;
	protected List<string> keys;
	// The shown choice's index in keys; -1 while the shown text matches no key.
	protected int current;
	// Stepping past either end goes round to the other end; without it, it stops at the end.
	protected bool wrap;

	protected TextMeshBase label;
	protected TextButton leftArrow;
	protected TextButton rightArrow;

	public Color DefaultTextColor
	{
		get { return label.DefaultColor; }
		set { label.DefaultColor = value; }
	}

	/// <summary>
	/// An initial value that matches no key is shown as given; a step from it goes to the first
	/// choice (forward) or the last (back).
	/// </summary>
	public static SlideSelector CreateNew(Dictionary<string, KeyValuePair<Type, object[]>> _choices, string _initial, float _width, bool _wrap)
	{
		GameObject g = new GameObject();
		SlideSelector selector = (SlideSelector)g.AddComponent(typeof(SlideSelector));
		selector.choices = _choices;
		selector.keys = new List<string>(_choices.Keys);
		selector.current = selector.keys.IndexOf(_initial);
		selector.wrap = _wrap;
		selector.Width = _width;
		selector.Height = 1f;

		selector.leftArrow = TextButton.CreateNew(1f, 1f, "<");
		selector.AddChild(selector.leftArrow);
		selector.leftArrow.transform.localPosition = new Vector3(0f, 0f, -0.1f);
		selector.leftArrow.AddEvent(MouseEventType.mouseRelease, typeof(SlideChangeEvent), selector, -1);

		selector.rightArrow = TextButton.CreateNew(1f, 1f, ">");
		selector.AddChild(selector.rightArrow);
		selector.rightArrow.transform.localPosition = new Vector3(_width - selector.rightArrow.Width, 0f, -0.1f);
		selector.rightArrow.AddEvent(MouseEventType.mouseRelease, typeof(SlideChangeEvent), selector, 1);

		selector.label = TextMeshBase.CreateNew("fonts/DDCalli_18");
		selector.AddChild(selector.label);
		selector.ShowText(_initial);
		return selector;
	}

	/// <summary>
	/// Steps by _change choices and fires the new choice's event; nothing happens when the step
	/// stays on the same choice.
	/// </summary>
	public void ChangeSelection(int _change)
	{
		int next;
		if (current < 0)
		{
			next = _change > 0 ? 0 : keys.Count - 1;
		}
		else if (wrap)
		{
			next = ((current + _change) % keys.Count + keys.Count) % keys.Count;
		}
		else
		{
			next = Mathf.Max(0, Mathf.Min(keys.Count - 1, current + _change));
		}
		if (next == current)
		{
			return;
		}
		current = next;
		ShowText(keys[current]);

		KeyValuePair<Type, object[]> choice = choices[keys[current]];
		EventManager.AddEvent((GameEvent)Activator.CreateInstance(choice.Key, choice.Value));
	}

	protected void ShowText(string _text)
	{
		label.Text = _text;
		// Centred between the arrows; the label's local position is its top-left corner.
		label.transform.localPosition = new Vector3(Width / 2f - label.Width / 2f, Height / 2f + label.Height / 2f, -0.1f);
	}
}
