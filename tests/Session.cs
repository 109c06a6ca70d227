using System;
using System.IO;
using System.Linq;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The player started as the README starts it, from empty prefs unless given a prefs file.</summary>
sealed class Session
{
	readonly StringWriter output = new StringWriter();
	readonly Player player;

	public Session(string prefs = null)
	{
		Prefs = prefs ?? PrefsWith();
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Prefs);
		player = new Player(output);
		Started = output.ToString();
	}

	public string Prefs { get; }
	public string Started { get; }

	/// <summary>Runs the commands and returns what they printed.</summary>
	public string Do(params string[] commands)
	{
		var from = output.GetStringBuilder().Length;
		foreach (var command in commands)
			player.Run(command);
		return output.ToString().Substring(from);
	}

	/// <summary>A new prefs file holding these lines, such as "sound=1", or empty.</summary>
	public static string PrefsWith(params string[] lines)
	{
		var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		File.WriteAllLines(path, lines);
		return path;
	}

	/// <summary>The last screen in what was printed.</summary>
	public static string Screen(string printed) => printed.Substring(printed.LastIndexOf("\n-- ", StringComparison.Ordinal) + 1);

	/// <summary>From the main menu into the room, and on past its intro.</summary>
	public string Enter(string room, string thing = "btn_paperball") =>
		Do("press play", "press " + room, "press " + thing, "wait 2.6");
}
