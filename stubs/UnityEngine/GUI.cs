// Stand-in for the Unity engine's immediate-mode GUI: GUI, GUIStyle, Event, EventType and KeyCode.
// Fields and buttons are drawn into the frame loop's record of the screen; typed text and clicks
// come from the frame loop's input.
namespace UnityEngine
{
	public enum EventType
	{
		MouseDown,
		MouseUp,
		KeyDown,
		KeyUp,
		Repaint,
		Layout
	}

	public enum KeyCode
	{
		None,
		Backspace,
		Tab,
		Return,
		Escape,
		Space
	}

	public class Event
	{
		public EventType type = EventType.Repaint;
		public KeyCode keyCode = KeyCode.None;

		public static Event current = new Event();
	}

	public class GUIStyleState
	{
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		public static string TextField(Rect _position, string _text)
		{
			return Engine.DrawField(_position, _text, false);
		}

		public static string PasswordField(Rect _position, string _password, char _maskChar)
		{
			return Engine.DrawField(_position, _password, true);
		}

		public static bool Button(Rect _position, string _text)
		{
			return Engine.DrawButton(_position, _text);
		}

		public static bool Button(Rect _position, string _text, GUIStyle _style)
		{
			return Engine.DrawButton(_position, _text);
		}

		public static void Label(Rect _position, string _text)
		{
			Engine.DrawLabel(_position, _text);
		}

		public static void Label(Rect _position, string _text, GUIStyle _style)
		{
			Engine.DrawLabel(_position, _text);
		}
	}
}
