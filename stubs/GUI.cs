// Stand-in for the Unity engine (old 3.x/4.x API), not the engine: the immediate-mode GUI. Nothing
// is painted; each box, texture, label and button is recorded with its screen rect for the host, and
// the host's tap reaches the first button drawn under it as a click.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperLeft,
		UpperCenter,
		UpperRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		LowerLeft,
		LowerRight
	}

	public enum ScaleMode
	{
		StretchToFill,
		ScaleToFit
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
	}

	public class GUISkin : Object
	{
		public Font font;
		public GUIStyle button = new GUIStyle();
		public GUIStyle label = new GUIStyle();
	}

	/// <summary>One thing that OnGUI drew in the last frame, in screen pixels from the top left.</summary>
	public sealed class GUIRecord
	{
		public string kind;
		public string text;
		public Rect rect;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static GUISkin skin;
		public static Color color;
		internal static Vector2? click;
		internal static readonly List<GUIRecord> drawn = new List<GUIRecord>();
		static readonly GUISkin builtinSkin = new GUISkin();
		static Vector2 offset;
		static Rect? clip;

		/// <summary>Each OnGUI call starts from the engine's defaults.</summary>
		internal static void Reset()
		{
			matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);
			skin = builtinSkin;
			color = Color.white;
			offset = Vector2.zero;
			clip = null;
		}

		public static void Box(Rect position, string text)
		{
			Record("box", text, position);
		}

		public static void Label(Rect position, string text)
		{
			Record("label", text, position);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			Record("texture", image.name, position);
		}

		public static bool Button(Rect position, string text)
		{
			Rect onScreen = Record("button", text, position);
			if (click == null || !onScreen.Contains(click.Value) || (clip != null && !clip.Value.Contains(click.Value)))
				return false;
			click = null;
			return true;
		}

		public static bool Button(Rect position, Texture image)
		{
			return Button(position, image.name);
		}

		/// <summary>The scroll position is kept within the content, as the engine keeps it.</summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0, System.Math.Max(0, viewRect.width - position.width));
			scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0, System.Math.Max(0, viewRect.height - position.height));
			clip = ToScreen(position);
			offset = new Vector2(position.x + viewRect.x - scrollPosition.x, position.y + viewRect.y - scrollPosition.y);
			return scrollPosition;
		}

		public static void EndScrollView()
		{
			offset = Vector2.zero;
			clip = null;
		}

		static Rect ToScreen(Rect position)
		{
			Vector3 from = matrix.MultiplyPoint(new Vector3(position.x + offset.x, position.y + offset.y, 0));
			Vector3 to = matrix.MultiplyPoint(new Vector3(position.x + offset.x + position.width, position.y + offset.y + position.height, 0));
			return new Rect(from.x, from.y, to.x - from.x, to.y - from.y);
		}

		/// <summary>What a scroll view hides is not recorded.</summary>
		static Rect Record(string kind, string text, Rect position)
		{
			Rect onScreen = ToScreen(position);
			Vector2 centre = new Vector2(onScreen.x + onScreen.width / 2, onScreen.y + onScreen.height / 2);
			if (clip == null || clip.Value.Contains(centre))
				drawn.Add(new GUIRecord { kind = kind, text = text, rect = onScreen });
			return onScreen;
		}
	}
}
