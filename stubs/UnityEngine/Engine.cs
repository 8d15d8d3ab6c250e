// Stand-in for the Unity engine's player loop and input: the part of the engine that owns the
// objects, runs their frames (Start, Update, coroutines, OnGUI), hands mouse clicks, typed text and
// key presses to them, and reads the screen back as text. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Where Debug.Log, Application.OpenURL and errors print.</summary>
		public static Action<string> Output = Console.WriteLine;

		/// <summary>Every exception a component raised in a frame; the frame goes on, as in the engine.</summary>
		public static List<Exception> Errors = new List<Exception>();

		public static int frameCount;

		private const float ViewWidth = 800f / Camera.PixelsPerUnit;
		private const float ViewHeight = 600f / Camera.PixelsPerUnit;

		private static List<GameObject> objects = new List<GameObject>();
		private static List<Coroutine> coroutines = new List<Coroutine>();
		private static HashSet<Component> started = new HashSet<Component>();
		private static Dictionary<Type, Dictionary<string, MethodInfo>> methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		private class GuiItem
		{
			public Rect rect;
			public string text;
			public bool isField;
			public bool isButton;
		}

		private static List<GuiItem> guiItems = new List<GuiItem>();
		private static List<GuiItem> lastGuiItems = new List<GuiItem>();
		private static int fieldCounter;
		private static int nextField;
		private static string pendingType;
		private static string pendingGuiClick;
		private static Queue<Event> keyEvents = new Queue<Event>();

		internal static void Print(string _line)
		{
			Output(_line);
		}

		internal static void Register(GameObject _object)
		{
			objects.Add(_object);
		}

		internal static GameObject Find(string _name)
		{
			foreach (GameObject o in objects)
			{
				if (!o.destroyed && o.name == _name) return o;
			}
			return null;
		}

		internal static void Destroy(Object _object)
		{
			if (ReferenceEquals(_object, null) || _object.destroyed) return;
			GameObject g = _object as GameObject;
			Component c = _object as Component;
			if (g == null && c is Transform) g = c.gameObject;
			if (g != null)
			{
				DestroyObject(g);
			}
			else if (c != null)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				Call(c, "OnDestroy");
			}
		}

		private static void DestroyObject(GameObject _object)
		{
			if (_object.destroyed) return;
			_object.destroyed = true;
			foreach (Transform child in new List<Transform>(_object.transform.children)) DestroyObject(child.gameObject);
			foreach (Component c in _object.components) c.destroyed = true;
			foreach (Component c in _object.components) Call(c, "OnDestroy");
			_object.transform.parent = null;
			objects.Remove(_object);
		}

		private static MethodInfo FindMethod(Type _type, string _name)
		{
			Dictionary<string, MethodInfo> byName;
			if (!methods.TryGetValue(_type, out byName))
			{
				byName = new Dictionary<string, MethodInfo>();
				methods[_type] = byName;
			}
			MethodInfo method;
			if (!byName.TryGetValue(_name, out method))
			{
				for (Type t = _type; t != null && method == null; t = t.BaseType)
				{
					method = t.GetMethod(_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				byName[_name] = method;
			}
			return method;
		}

		/// <summary>
		/// Calls a message method (Awake, Update, OnMouseDown...) of any visibility, if the
		/// component has one. Exceptions reach the caller.
		/// </summary>
		internal static void Call(Component _component, string _name)
		{
			MethodInfo method = FindMethod(_component.GetType(), _name);
			if (method == null) return;
			try
			{
				method.Invoke(_component, null);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		private static void SafeCall(Component _component, string _name)
		{
			try
			{
				Call(_component, _name);
			}
			catch (Exception e)
			{
				Errors.Add(e);
				Print("[error] " + e);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour _owner, IEnumerator _routine)
		{
			Coroutine co = new Coroutine();
			co.owner = _owner;
			co.routine = _routine;
			coroutines.Add(co);
			Step(co);
			return co;
		}

		private static void Step(Coroutine _co)
		{
			_co.lastFrame = frameCount;
			bool more;
			try
			{
				more = _co.routine.MoveNext();
			}
			catch (Exception e)
			{
				Errors.Add(e);
				Print("[error] " + e);
				more = false;
			}
			if (!more)
			{
				coroutines.Remove(_co);
				return;
			}
			WaitForSeconds wait = _co.routine.Current as WaitForSeconds;
			_co.resumeTime = Time.time + (wait == null ? 0f : wait.seconds);
		}

		private static List<Component> LiveComponents()
		{
			List<Component> all = new List<Component>();
			foreach (GameObject o in objects)
			{
				if (!o.destroyed) all.AddRange(o.components);
			}
			return all;
		}

		/// <summary>
		/// Plays one frame: Start of new components, Update of every live component, the
		/// coroutines that are due, then OnGUI with the frame's input event.
		/// </summary>
		public static void Frame()
		{
			frameCount++;
			Time.time += Time.deltaTime;

			List<Component> components = LiveComponents();
			foreach (Component c in components)
			{
				if (!c.destroyed && started.Add(c)) SafeCall(c, "Start");
			}
			foreach (Component c in components)
			{
				if (!c.destroyed) SafeCall(c, "Update");
			}

			foreach (Coroutine co in new List<Coroutine>(coroutines))
			{
				if (co.owner == null)
				{
					coroutines.Remove(co);
				}
				else if (co.lastFrame != frameCount && Time.time >= co.resumeTime - 0.0001f)
				{
					Step(co);
				}
			}

			Event.current = keyEvents.Count > 0 ? keyEvents.Dequeue() : new Event();
			guiItems = new List<GuiItem>();
			fieldCounter = 0;
			foreach (Component c in LiveComponents())
			{
				if (!c.destroyed) SafeCall(c, "OnGUI");
			}
			Event.current = new Event();
			if (!SameFields(guiItems, lastGuiItems) || nextField >= fieldCounter) nextField = 0;
			lastGuiItems = guiItems;
		}

		/// <summary>Plays frames for that many seconds of game time.</summary>
		public static void Play(float _seconds)
		{
			int frames = (int)Math.Round(_seconds / Time.deltaTime);
			for (int i = 0; i < frames; i++) Frame();
		}

		/// <summary>Destroys every object and forgets all input: a fresh start, as a new scene.</summary>
		public static void Reset()
		{
			foreach (GameObject o in new List<GameObject>(objects)) DestroyObject(o);
			objects.Clear();
			coroutines.Clear();
			started.Clear();
			keyEvents.Clear();
			guiItems = new List<GuiItem>();
			lastGuiItems = new List<GuiItem>();
			pendingType = null;
			pendingGuiClick = null;
			nextField = 0;
			Errors.Clear();
			Time.time = 0f;
		}

		private static bool SameFields(List<GuiItem> _a, List<GuiItem> _b)
		{
			List<Rect> a = new List<Rect>();
			List<Rect> b = new List<Rect>();
			foreach (GuiItem i in _a) if (i.isField) a.Add(i.rect);
			foreach (GuiItem i in _b) if (i.isField) b.Add(i.rect);
			if (a.Count != b.Count) return false;
			for (int i = 0; i < a.Count; i++)
			{
				if (a[i].x != b[i].x || a[i].y != b[i].y) return false;
			}
			return true;
		}

		internal static string DrawField(Rect _rect, string _text, bool _password)
		{
			int index = fieldCounter++;
			if (_text == null) _text = string.Empty;
			if (pendingType != null && index == nextField)
			{
				_text = pendingType;
				pendingType = null;
				nextField++;
			}
			GuiItem item = new GuiItem();
			item.rect = _rect;
			item.isField = true;
			item.text = "[" + (_password ? new string('*', _text.Length) : _text) + "]";
			guiItems.Add(item);
			return _text;
		}

		internal static bool DrawButton(Rect _rect, string _text)
		{
			GuiItem item = new GuiItem();
			item.rect = _rect;
			item.isButton = true;
			item.text = _text;
			guiItems.Add(item);
			if (pendingGuiClick != null && pendingGuiClick == _text)
			{
				pendingGuiClick = null;
				return true;
			}
			return false;
		}

		internal static void DrawLabel(Rect _rect, string _text)
		{
			GuiItem item = new GuiItem();
			item.rect = _rect;
			item.text = _text;
			guiItems.Add(item);
		}

		/// <summary>
		/// Types text into the next OnGUI text or password field, in drawing order, in place of
		/// what the field held.
		/// </summary>
		public static void TypeText(string _text)
		{
			pendingType = _text;
		}

		/// <summary>Presses a key: OnGUI sees KeyDown in the next frame, then KeyUp.</summary>
		public static void PressKey(KeyCode _key)
		{
			Event down = new Event();
			down.type = EventType.KeyDown;
			down.keyCode = _key;
			Event up = new Event();
			up.type = EventType.KeyUp;
			up.keyCode = _key;
			keyEvents.Enqueue(down);
			keyEvents.Enqueue(up);
		}

		private static bool InView(Vector3 _p)
		{
			return _p.x >= 0f && _p.x <= ViewWidth && _p.y >= 0f && _p.y <= ViewHeight;
		}

		private static bool IsClickable(GameObject _object)
		{
			foreach (Component c in _object.components)
			{
				if (FindMethod(c.GetType(), "OnMouseDown") != null || FindMethod(c.GetType(), "OnMouseUp") != null) return true;
			}
			return false;
		}

		private static GameObject ClickableAbove(GameObject _object)
		{
			for (Transform t = _object.transform; t != null; t = t.parent)
			{
				if (IsClickable(t.gameObject)) return t.gameObject;
			}
			return null;
		}

		private static bool Shown(GameObject _object)
		{
			Renderer r = _object.GetComponent<Renderer>();
			return r == null || r.enabled;
		}

		/// <summary>A visible label's text, and where it stands.</summary>
		private class ScreenItem
		{
			public string text;
			public Vector3 position;
			public GameObject clickable;
		}

		/// <summary>
		/// Every visible label in view, and every visible clickable object in view that has no label
		/// of its own: such an icon is named "[icon]", after the label of the button it sits on if
		/// there is one ("NAME [icon]").
		/// </summary>
		private static List<ScreenItem> WorldItems()
		{
			List<ScreenItem> items = new List<ScreenItem>();
			HashSet<GameObject> labelled = new HashSet<GameObject>();
			Dictionary<GameObject, string> labelOf = new Dictionary<GameObject, string>();
			foreach (GameObject o in objects)
			{
				TextMesh mesh = o.GetComponent<TextMesh>();
				if (o.destroyed || mesh == null || !Shown(o) || string.IsNullOrEmpty(mesh.text)) continue;
				GameObject clickable = ClickableAbove(o);
				if (clickable != null)
				{
					labelled.Add(clickable);
					if (!labelOf.ContainsKey(clickable)) labelOf[clickable] = mesh.text;
				}
				if (!InView(o.transform.position)) continue;
				ScreenItem item = new ScreenItem();
				item.text = mesh.text;
				item.position = o.transform.position;
				item.clickable = clickable;
				items.Add(item);
			}
			foreach (GameObject o in objects)
			{
				if (o.destroyed || !IsClickable(o) || labelled.Contains(o) || !InView(o.transform.position)) continue;
				bool shown = false;
				foreach (Transform child in o.transform.children)
				{
					if (child.gameObject.GetComponent<Renderer>() != null && Shown(child.gameObject)) shown = true;
				}
				if (o.GetComponent<Renderer>() != null && Shown(o)) shown = true;
				if (!shown) continue;
				ScreenItem item = new ScreenItem();
				item.text = "[icon]";
				GameObject above = o.transform.parent == null ? null : ClickableAbove(o.transform.parent.gameObject);
				if (above != null && labelOf.ContainsKey(above)) item.text = labelOf[above] + " [icon]";
				item.position = o.transform.position;
				item.clickable = o;
				items.Add(item);
			}
			return items;
		}

		/// <summary>
		/// Clicks (mouse down, then up) the visible button whose label reads the text, nearest the
		/// camera first; else the OnGUI button with that text, in the next frame. False when
		/// there is none.
		/// </summary>
		public static bool Click(string _text)
		{
			ScreenItem best = null;
			foreach (ScreenItem item in WorldItems())
			{
				if (item.clickable == null || item.text.Trim() != _text.Trim()) continue;
				if (best == null || item.position.z < best.position.z) best = item;
			}
			if (best != null)
			{
				foreach (Component c in new List<Component>(best.clickable.components)) SafeCall(c, "OnMouseDown");
				foreach (Component c in new List<Component>(best.clickable.components)) SafeCall(c, "OnMouseUp");
				return true;
			}
			foreach (GuiItem item in lastGuiItems)
			{
				if (item.isButton && item.text == _text)
				{
					pendingGuiClick = _text;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The screen as text: every visible label, icon and OnGUI label, field and button within
		/// the 800 by 600 view, top to bottom, then left to right. Fields show in brackets,
		/// passwords as stars.
		/// </summary>
		public static List<string> Screen()
		{
			List<KeyValuePair<Vector3, string>> all = new List<KeyValuePair<Vector3, string>>();
			foreach (ScreenItem item in WorldItems()) all.Add(new KeyValuePair<Vector3, string>(item.position, item.text));
			foreach (GuiItem item in lastGuiItems)
			{
				if (string.IsNullOrEmpty(item.text)) continue;
				Vector3 p = new Vector3(item.rect.x / Camera.PixelsPerUnit, ViewHeight - item.rect.y / Camera.PixelsPerUnit, -100f);
				if (InView(p)) all.Add(new KeyValuePair<Vector3, string>(p, item.text));
			}
			all.Sort((a, b) => Math.Abs(a.Key.y - b.Key.y) > 0.05f ? b.Key.y.CompareTo(a.Key.y) : a.Key.x.CompareTo(b.Key.x));
			List<string> lines = new List<string>();
			foreach (KeyValuePair<Vector3, string> item in all) lines.Add(item.Value);
			return lines;
		}
	}
}
