using UnityEngine;

/// <summary>
/// Base of every UI object: a component on its own GameObject. AddChild nests objects, so moving,
/// hiding or destroying an object does the same to everything below it.
/// </summary>
public class DDGameObject : MonoBehaviour
{
	// A child with LockVisibility keeps its own visibility when a parent's Visible is set: the
	// parent skips it and everything below it; only setting the child's own Visible changes it.
	public bool LockVisibility;

	protected bool visible = true;
	protected float width;
	protected float height;

	protected virtual void Awake()
	{
		SetupDDGameObject();
	}

	protected virtual void SetupDDGameObject()
	{
	}

	/// <summary>
	/// The child keeps its world position, as the engine does; callers set its localPosition after.
	/// A child put on a hidden object is hidden with it.
	/// </summary>
	public void AddChild(DDGameObject _child)
	{
		_child.transform.parent = transform;
		if (!visible && !_child.LockVisibility)
		{
			_child.Visible = false;
		}
	}

	public virtual void Destroy()
	{
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual bool Visible
	{
		get { return visible; }
		set
		{
			visible = value;
			Renderer renderer = GetComponent<Renderer>();
			if (renderer != null)
			{
				renderer.enabled = value;
			}
			for (int i = 0; i < transform.childCount; i++)
			{
				DDGameObject child = transform.GetChild(i).gameObject.GetComponent<DDGameObject>();
				if (child != null && !child.LockVisibility)
				{
					child.Visible = value;
				}
			}
		}
	}

	public virtual float Width
	{
		get { return width; }
		set { width = value; }
	}

	public virtual float Height
	{
		get { return height; }
		set { height = value; }
	}

	/// <summary>
	/// Snaps the object to whole screen pixels (1/30 of a unit), so text is not drawn between pixels.
	/// </summary>
	public void NormalisePosition()
	{
		Vector3 p = transform.position;
		transform.position = new Vector3(Mathf.FloorToInt(p.x * Camera.PixelsPerUnit + 0.5f) / Camera.PixelsPerUnit,
			Mathf.FloorToInt(p.y * Camera.PixelsPerUnit + 0.5f) / Camera.PixelsPerUnit, p.z);
	}
}
