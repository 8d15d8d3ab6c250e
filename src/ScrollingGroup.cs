using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A column of objects of which only visibleCount show at a time, from the first shown one on,
/// laid out from the top down; the others are hidden. While there are more objects than fit, a
/// bar at the bottom right steps the list on by one, back to the top after the last.
/// </summary>
public class ScrollingGroup : DDGameObject
{
	protected List<DDGameObject> scrollObjects = new List<DDGameObject>();
	protected int visibleCount;
	protected int firstShown;
	protected TextButton scrollBar;

	public static ScrollingGroup CreateNew(float _width, float _height, int _visibleCount)
	{
		GameObject g = new GameObject();
		ScrollingGroup group = (ScrollingGroup)g.AddComponent(typeof(ScrollingGroup));
		group.Width = _width;
		group.Height = _height;
		group.visibleCount = _visibleCount;

		group.scrollBar = TextButton.CreateNew(0.6f, 1f, "v");
		group.AddChild(group.scrollBar);
		group.scrollBar.transform.localPosition = new Vector3(_width - group.scrollBar.Width, 0f, -0.2f);
		group.scrollBar.AddEvent(MouseEventType.mouseClick, typeof(ScrollbarMouseEvent), group, true);

		group.LayoutObjects();
		return group;
	}

	/// <summary>
	/// Setting it shows or hides the whole group, then hides again the objects outside the window.
	/// </summary>
	public override bool Visible
	{
		get { return base.Visible; }
		set
		{
			base.Visible = value;
			LayoutObjects();
		}
	}

	public void AddScrollObject(DDGameObject _object)
	{
		AddChild(_object);
		scrollObjects.Add(_object);
		LayoutObjects();
	}

	/// <summary>
	/// Takes the object out of the list; it is not destroyed.
	/// </summary>
	public void RemoveScrollObject(DDGameObject _object)
	{
		scrollObjects.Remove(_object);
		LayoutObjects();
	}

	public void ClearScrollObjects()
	{
		foreach (DDGameObject scrollObject in scrollObjects)
		{
			scrollObject.Destroy();
		}
		scrollObjects.Clear();
		firstShown = 0;
		LayoutObjects();
	}

	/// <summary>
	/// Moves the first shown object by _amount, kept within the list.
	/// </summary>
	public void Scroll(int _amount)
	{
		firstShown += _amount;
		LayoutObjects();
	}

	/// <summary>
	/// The bar's step: one on, or back to the top from the end of the list.
	/// </summary>
	public void ScrollbarStep()
	{
		if (firstShown >= scrollObjects.Count - visibleCount)
		{
			firstShown = 0;
		}
		else
		{
			firstShown++;
		}
		LayoutObjects();
	}

	protected void LayoutObjects()
	{
		firstShown = Mathf.Max(0, Mathf.Min(firstShown, scrollObjects.Count - visibleCount));

		float y = Height;
		for (int i = 0; i < scrollObjects.Count; i++)
		{
			DDGameObject scrollObject = scrollObjects[i];
			bool shown = i >= firstShown && i < firstShown + visibleCount;
			scrollObject.Visible = visible && shown;
			if (shown)
			{
				// An object's local position is its bottom-left corner.
				y -= scrollObject.Height;
				scrollObject.transform.localPosition = new Vector3(0f, y, -0.1f);
			}
		}
		if (scrollBar != null)
		{
			scrollBar.Visible = visible && scrollObjects.Count > visibleCount;
		}
	}
}
