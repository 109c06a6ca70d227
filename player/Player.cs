// The start: loads MainMenu, then reads one command a line from standard input and prints, after
// what was printed meanwhile, the last frame's screen. End of input ends it, as Application.Quit does.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public class Player
{
	/// <summary>
	/// Matches Engine.FrameSeconds of 0.02, so "wait 2.6" runs round(2.6 × 50) = 130 frames.
	/// </summary>
	public const int FramesPerSecond = 50;
	readonly TextWriter output;

	public Player(TextWriter output)
	{
		this.output = output;
		// BuildScene must be set before Load, and the extra Frame fills Engine.Screen, which only
		// a repaint pass writes.
		Engine.Reset();
		Engine.Out = output;
		Engine.BuildScene = Scenes.Build;
		// Input.mousePosition flips y against Screen.height, so this sets the height that flip
		// uses.
		UnityEngine.Screen.SetResolution(1920, 1080, true);
		Engine.Load("MainMenu");
		Engine.Frame();
		PrintScreen();
	}

	public static void Main()
	{
		var player = new Player(Console.Out);
		string line;
		while (!Engine.Quit && (line = Console.ReadLine()) != null)
			player.Run(line);
	}

	public void Run(string command)
	{
		// A blank line returns here and prints no screen.
		var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// A change in Engine.Loads after the command shows that a scene was loaded meanwhile.
		var loads = Engine.Loads;
		switch (words[0])
		{
			case "press" when words.Length == 2:
				// The last button of that name from the repaint pass is pressed at its centre.
				var button = Engine.Screen.LastOrDefault(d => d.Kind == "button" && d.Name == words[1]);
				if (button == null)
					output.WriteLine("no button " + words[1] + " on the screen");
				else
					Swipe(button.Rect.center, button.Rect.center, true);
				break;
			// A guard that fails, such as a non-numeric argument, falls through to the
			// unknown-command case.
			case "swipe" when words.Length == 5 && Numbers(words):
				Swipe(new Vector2(Number(words[1]), Number(words[2])), new Vector2(Number(words[3]), Number(words[4])), false);
				break;
			case "escape":
				Engine.Key = KeyCode.Escape;
				Engine.Frame();
				break;
			case "scroll" when words.Length == 2 && Numbers(words):
				Engine.Scroll = Number(words[1]);
				Engine.Frame();
				break;
			case "wait" when words.Length == 2 && Numbers(words):
				// Zero or negative seconds run no frame, and a quit stops the loop early.
				for (var n = (int)Math.Round(Number(words[1]) * FramesPerSecond); n > 0 && !Engine.Quit; n--)
					Engine.Frame();
				break;
			case "collide" when words.Length == 2:
			case "trigger" when words.Length == 2:
				// Only top-level scene objects are searched, and the thrown object must not have
				// left the scene.
				var target = Engine.Scene.FirstOrDefault(g => g.name == words[1]);
				var thrown = Engine.Thrown?.gameObject;
				if (target == null)
					output.WriteLine("no object " + words[1] + " in the scene");
				else if (thrown == null || !Engine.Scene.Contains(thrown))
					output.WriteLine("nothing thrown is in the scene");
				else
					Engine.Frame(() => Engine.Touch(target, thrown, words[0] == "trigger"));
				break;
			case "objects":
				foreach (var g in Engine.Scene)
				{
					var body = g.rigidbody;
					output.WriteLine(g.name + " at " + g.transform.position + (body == null ? ""
						: " force " + body.totalForce + " from " + body.pushes + " pushes, torque " + body.totalTorque));
				}
				break;
			default:
				output.WriteLine("unknown command: " + command.Trim());
				break;
		}
		// A scene loaded by the last frame draws its first frame before it is shown.
		if (Engine.Loads != loads && !Engine.Quit)
			Engine.Frame();
		if (!Engine.Quit)
			PrintScreen();
	}

	// Mouse down at the start, up at the end a frame later; a press also clicks the GUI there.
	static void Swipe(Vector2 start, Vector2 end, bool click)
	{
		// If the first frame quits, the mouse-up frame is skipped.
		Engine.Mouse = start;
		Engine.MouseDown = true;
		Engine.Frame();
		if (Engine.Quit)
			return;
		Engine.Mouse = end;
		Engine.MouseUp = true;
		// GUI.Button returns true only in a non-repaint pass, and only while this point is inside
		// the button.
		Engine.Click = click ? end : (Vector2?)null;
		Engine.Frame();
	}

	static bool Numbers(string[] words) => words.Skip(1).All(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out _));

	/// <summary>
	/// Called only after Numbers has checked the word.
	/// </summary>
	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	void PrintScreen()
	{
		// Session.Screen finds the last screen by this "-- " header.
		output.WriteLine("-- " + Engine.SceneName + " --");
		foreach (var drawn in Engine.Screen)
			output.WriteLine(drawn);
	}
}
