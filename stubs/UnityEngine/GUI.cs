// Stand-in for the Unity engine, not Unity's code: immediate-mode GUI with no renderer. Each
// button, label and window records what it drew in the frame, its rect on screen and the name of
// the texture shown, and the first button under the frame's click takes it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture2D : Object
	{
		public Texture2D(int width, int height)
		{
		}
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState onNormal = new GUIStyleState();

		public GUIStyle()
		{
		}

		// A placeholder style, as the example's scenes use: blank textures named after it.
		internal GUIStyle(string name)
		{
			normal.background = new Texture2D(0, 0) { name = name };
			hover.background = new Texture2D(0, 0) { name = name };
			onNormal.background = new Texture2D(0, 0) { name = name };
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static readonly List<(Rect rect, string texture)> drawn = new List<(Rect rect, string texture)>();
		internal static bool clickTaken;
		private static Vector2 window;

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect onScreen = Draw(position, style.normal.background);
			Vector3 mouse = Input.mousePosition;
			if (!Input.buttonDown || clickTaken || !onScreen.Contains(new Vector2(mouse.x, Screen.height - mouse.y)))
			{
				return false;
			}
			clickTaken = true;
			return true;
		}

		public static void Label(Rect position, Texture2D image)
		{
			Draw(position, image);
		}

		// The window's function runs at once, its rects taken from the window's corner.
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			Draw(clientRect, style.normal.background);
			Vector2 outer = window;
			window = new Vector2(outer.x + clientRect.x, outer.y + clientRect.y);
			func(id);
			window = outer;
			return clientRect;
		}

		private static Rect Draw(Rect position, Texture2D texture)
		{
			Vector3 from = matrix.MultiplyPoint(new Vector3(window.x + position.x, window.y + position.y, 0));
			Vector3 to = matrix.MultiplyPoint(new Vector3(window.x + position.x + position.width, window.y + position.y + position.height, 0));
			Rect onScreen = new Rect(from.x, from.y, to.x - from.x, to.y - from.y);
			drawn.Add((onScreen, texture == null ? "" : texture.name));
			return onScreen;
		}
	}
}
