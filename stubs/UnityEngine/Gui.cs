// Stand-in for the Unity engine: screen-space GUI elements, immediate GUI calls and textures. No renderer: they keep their values and draw nothing.
namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		internal byte[] data;
	}

	public class GUIElement : Behaviour
	{
		/// <summary>Viewport position times the screen, plus the pixel inset.</summary>
		public Rect GetScreenRect()
		{
			Rect inset = this is GUITexture ? ((GUITexture)this).pixelInset : new Rect();
			return new Rect(transform.position.x * Screen.width + inset.x, transform.position.y * Screen.height + inset.y, inset.width, inset.height);
		}
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
	}

	public class GUIText : GUIElement
	{
		public string text;
		public int fontSize;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static void DrawTexture(Rect position, Texture image) { }
		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }
		public static void Label(Rect position, string text, GUIStyle style) { }
	}
}
