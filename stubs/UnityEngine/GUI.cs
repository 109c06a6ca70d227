// Stand-in for the Unity engine, not Unity's code: the immediate-mode GUI. OnGUI runs once for
// each input event of the frame, then for layout and for repaint: in the first pass a pending click
// makes the button under it return true; the repaint pass's drawing is kept for the player to print.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name { get; set; } = "";
	}

	public enum EventType { MouseDown, MouseUp, KeyDown, Layout, Repaint }

	/// <summary>The event that the running OnGUI pass handles.</summary>
	public class Event
	{
		public static Event current { get; } = new Event();
		public EventType type { get; internal set; }
	}

	public static class GUI
	{
		static bool repaint => Event.current.type == EventType.Repaint;
		static Vector2 offset;
		static readonly Stack<Vector2> offsets = new Stack<Vector2>();

		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

		// Before each script's OnGUI, as Unity resets the GUI state.
		internal static void Begin(EventType type)
		{
			Event.current.type = type;
			matrix = Matrix4x4.identity;
			offset = Vector2.zero;
			offsets.Clear();
		}

		public static void DrawTexture(Rect position, Texture image) => Draw("texture", image?.name, null, position);

		public static void Label(Rect position, string text, GUIStyle style) => Draw("label", style.name, text, position);

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("button", style.name, text, position);
			if (repaint || !(Engine.Click is Vector2 click) || !ToScreen(position).Contains(click))
				return false;
			Engine.Click = null;
			return true;
		}

		/// <summary>Returns the position moved by the player's pending scroll, kept inside the content.</summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			if (!repaint)
			{
				scrollPosition.y += Engine.Scroll;
				Engine.Scroll = 0;
			}
			scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0, Math.Max(0, viewRect.width - position.width));
			scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0, Math.Max(0, viewRect.height - position.height));
			offsets.Push(offset);
			offset = new Vector2(offset.x + position.x + viewRect.x - scrollPosition.x, offset.y + position.y + viewRect.y - scrollPosition.y);
			return scrollPosition;
		}

		public static void EndScrollView() => offset = offsets.Pop();

		static void Draw(string kind, string name, string text, Rect position)
		{
			if (repaint)
				Engine.Screen.Add(new Drawn { Kind = kind, Name = name, Text = text, Rect = ToScreen(position) });
		}

		// Through the scroll views and GUI.matrix to screen pixels.
		static Rect ToScreen(Rect r)
		{
			var a = matrix.MultiplyPoint3x4(new Vector3(r.x + offset.x, r.y + offset.y, 0));
			var b = matrix.MultiplyPoint3x4(new Vector3(r.x + offset.x + r.width, r.y + offset.y + r.height, 0));
			return new Rect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
		}
	}
}
