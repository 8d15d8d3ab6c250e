// Stand-in for the Unity engine's rendering and physics components: TextMesh, Renderer,
// MeshRenderer, BoxCollider and Font. Nothing is drawn: a TextMesh whose Renderer is enabled is
// what the frame loop prints as the screen.
namespace UnityEngine
{
	public class Font : Object
	{
		public Font(string _name)
		{
			name = _name;
		}
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
		public Font font;
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class BoxCollider : Component
	{
	}
}
