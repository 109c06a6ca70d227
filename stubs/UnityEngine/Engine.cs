// Stand-in for the Unity engine, not Unity's code: the scene, the frame loop and the input that
// the console player sets for each frame. The player builds the scenes and reads the commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>One texture, button or label drawn in the last repaint pass, in screen pixels.</summary>
	public class Drawn
	{
		public string Kind, Name, Text;
		public Rect Rect;

		public override string ToString() =>
			$"{Kind} {Name}{(string.IsNullOrEmpty(Text) ? "" : " \"" + Text + "\"")} {Rect}";
	}

	public static class Engine
	{
		public const float FrameSeconds = 0.02f;
		public static TextWriter Out = Console.Out;
		/// <summary>Builds the objects of the scene with this name, or returns null.</summary>
		public static Func<string, List<GameObject>> BuildScene;
		public static readonly List<GameObject> Scene = new List<GameObject>();
		public static string SceneName;
		public static int Loads;
		public static bool Quit;
		public static List<Drawn> Screen = new List<Drawn>();
		/// <summary>The rigidbody that got its first force last: the object thrown last.</summary>
		public static Rigidbody Thrown;

		// Input for the next frame, in screen pixels from the top left; all but Mouse are cleared
		// after it.
		public static Vector2 Mouse;
		public static bool MouseDown, MouseUp;
		public static KeyCode Key;
		public static Vector2? Click;
		public static float Scroll;
		public static readonly List<Touch> Touches = new List<Touch>();

		internal static double time;
		internal static long frame;
		internal static string pendingLevel;
		internal static readonly List<GameObject> doomed = new List<GameObject>();

		public static void Print(string line) => Out.WriteLine(line);

		public static void Reset()
		{
			Scene.Clear();
			doomed.Clear();
			Screen.Clear();
			Touches.Clear();
			SceneName = pendingLevel = null;
			Quit = false;
			Thrown = null;
			time = frame = 0;
			Time.timeScale = 1;
			ClearInput();
		}

		/// <summary>Switches to the named scene at once; Application.LoadLevel waits for the frame's end.</summary>
		public static void Load(string name)
		{
			var objects = BuildScene(name);
			if (objects == null)
			{
				Print("[error] Level '" + name + "' couldn't be loaded");
				return;
			}
			Scene.Clear();
			Scene.AddRange(objects);
			SceneName = name;
			Loads++;
			Screen.Clear();
			Print("[scene] " + name + " loaded");
		}

		/// <summary>One frame: physics (the player's collisions), Start, Update, coroutines, OnGUI once per input event and for layout and repaint, then removals and a pending load.</summary>
		public static void Frame(Action physics = null)
		{
			Time.deltaTime = FrameSeconds * Time.timeScale;
			time += Time.deltaTime;
			frame++;
			physics?.Invoke();
			foreach (var b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				if (Send(b, "Start") is System.Collections.IEnumerator routine)
					b.StartCoroutine(routine);
			}
			foreach (var b in Behaviours())
				Send(b, "Update");
			foreach (var b in Behaviours())
				b.StepCoroutines();
			var passes = new List<EventType>();
			if (MouseDown)
				passes.Add(EventType.MouseDown);
			if (MouseUp)
				passes.Add(EventType.MouseUp);
			if (Key != KeyCode.None)
				passes.Add(EventType.KeyDown);
			passes.AddRange(new[] { EventType.Layout, EventType.Repaint });
			foreach (var pass in passes)
			{
				if (pass == EventType.Repaint)
					Screen.Clear();
				foreach (var b in Behaviours())
				{
					GUI.Begin(pass);
					Send(b, "OnGUI");
				}
			}
			ClearInput();
			// Out of the scene, its scripts get no more messages and its coroutines no more steps.
			foreach (var g in doomed)
				g.transform.parent = null;
			Scene.RemoveAll(doomed.Contains);
			doomed.Clear();
			if (pendingLevel != null)
			{
				var level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		/// <summary>The physics' part: the thrown object touches target, as a collision or a trigger.</summary>
		public static void Touch(GameObject target, GameObject thrown, bool trigger)
		{
			object with = trigger ? thrown.GetComponentInChildren<Collider>() : new Collision(thrown);
			foreach (var b in target.Components.OfType<MonoBehaviour>().ToList())
				Send(b, trigger ? "OnTriggerEnter" : "OnCollisionEnter", with);
		}

		static void ClearInput()
		{
			MouseDown = MouseUp = false;
			Key = KeyCode.None;
			Click = null;
			Scroll = 0;
		}

		static IEnumerable<GameObject> Tree(GameObject g) =>
			new[] { g }.Concat(g.transform.children.SelectMany(c => Tree(c.gameObject)));

		static List<MonoBehaviour> Behaviours() =>
			Scene.SelectMany(Tree).SelectMany(g => g.Components.OfType<MonoBehaviour>()).ToList();

		// Messages are found by name, public or not, as Unity finds them.
		static object Send(MonoBehaviour b, string message, params object[] args)
		{
			var method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return null;
			try
			{
				return method.Invoke(b, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Print("[error] " + e.InnerException);
				return null;
			}
		}
	}
}
