/*
 * Runs each room through Session commands: the intro, swipe throws with wind, bin hits and streak
 * scoring, misses and barriers, the power throw, the clock running out, pause, the sound bins and
 * the score popup. Room records tie each scene to its menu button and to the object names the
 * tests collide with. Most theories take their scene from Rooms, so they run once per room.
 * Results are read back from the printed lines or Session.Screen.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class RoomTests
{
	/// <summary>
	/// Suffix ends the spawned clone names, Bin scores on collision, SoundBin only plays a sound,
	/// and Miss and Barrier break a streak. Best is the prefs key of the high score, Clock the
	/// round length in seconds, and Lift the expected y and z force of a full throw.
	/// </summary>
	public record Room(string Button, string Scene, string Suffix, string Bin, string Popup, string SoundBin, string Miss, string Barrier,
		string Best, int Clock, string Lift);

	static readonly Room[] rooms =
	{
		new("btn_bedroom", "Bed_Room", "Room", "RoomBin", "PopupBounce", "Bin_Room", "RoomMissDetector", "RoomTargetCleaner", "room_high", 150, "1900, 700"),
		new("btn_lounge", "Lounge", "Lounge", "Success", "PopupBounceAlt", "Bin_Lounge", "BallMissTrigger", "Barrier", "lounge_high", 120, "1900, 800"),
		new("btn_office", "Office", "Office", "OfficeBin", "Popup", "Bin_Office", "OfficeMissDetector", "OfficeTargetCleaner", "office_high", 90, "1700, 580"),
	};

	public static TheoryData<string> Rooms => new TheoryData<string>(rooms.Select(r => r.Scene));

	/// <summary>
	/// A straight 400-pixel swipe from y 900 up to y 500, the throw every test uses.
	/// </summary>
	const string Up = "swipe 960 900 960 500";

	static Room Find(string scene) => rooms.Single(r => r.Scene == scene);

	/// <summary>
	/// Each repeat throws, hits the scoring bin and waits a second. n = 2 gives six commands and,
	/// from a fresh streak, a score of 10 + 20 = 30.
	/// </summary>
	static string[] Hits(Room r, int n) => Enumerable.Repeat(new[] { Up, "collide " + r.Bin, "wait 1" }, n).SelectMany(c => c).ToArray();

	/// <summary>
	/// Turns "Time: 02 : 29" into 149 seconds, and a screen without a clock fails in int.Parse.
	/// </summary>
	static int Clock(string screen)
	{
		var m = Regex.Match(screen, @"Time: (\d+) : (\d+)");
		return int.Parse(m.Groups[1].Value) * 60 + int.Parse(m.Groups[2].Value);
	}

	static float Number(string text, string pattern) => float.Parse(Regex.Match(text, pattern).Groups[1].Value);

	[Theory, MemberData(nameof(Rooms))]
	public void IntroShowsStartTextThenHudAndSpawnsObject(string scene)
	{
		var r = Find(scene);
		var s = new Session();
		Assert.Contains("[sound] normal_bg plays, looping", s.Do("press play", "press " + r.Button, "press btn_tincan"));
		// 0.8 s into the room only the scene heading is drawn, and the swipe throws nothing.
		var blank = s.Do(Up, "wait 0.8");
		Assert.DoesNotContain("throww", blank);
		Assert.Equal("-- " + scene + " --\n", Session.Screen(blank));
		// The start text is up by 1.1 s and still up at 2.4 s, and at 3.0 s the HUD has replaced
		// it.
		Assert.Contains("texture start_text ", s.Do("wait 0.3"));
		Assert.Contains("texture start_text ", s.Do("wait 1.3"));
		var printed = s.Do("wait 0.6", "objects");
		// The clock shows one second below Clock, such as Bed_Room's 150 as "Time: 02 : 29".
		var clock = $"\"Time: {(r.Clock - 1) / 60:00} : {(r.Clock - 1) % 60:00}\"";
		foreach (var shown in new[] { clock, "\"Score: 0\"", "\"Best: 0\"", "\"Power Shot\"", "texture empty_bar ", "texture wind_bg ", "button pause " })
			Assert.Contains(shown, Session.Screen(printed));
		Assert.Contains("Can_" + r.Suffix + "(Clone) at", printed);
	}

	[Theory, MemberData(nameof(Rooms))]
	public void UpwardSwipeThrowsWithClampedForceAndWindThenRespawns(string scene)
	{
		var r = Find(scene);
		var s = new Session();
		s.Enter(r.Button);
		// A short 30-pixel diagonal and a downward swipe must not throw.
		Assert.DoesNotContain("throww", s.Do("swipe 960 900 990 870", "swipe 960 500 1200 900"));
		var thrown = s.Do("swipe 100 900 1900 500", "objects");
		Assert.Contains("[sound] throww", thrown);
		// The 1800-pixel sideways swipe still gives an x force of only 690, with the room's Lift.
		Assert.Contains($"Paper_Ball_{r.Suffix}(Clone) at (0, 0, 0) force (690, {r.Lift}) from 1 pushes, torque (0, 180, 0)", thrown);
		Assert.DoesNotContain("throww", s.Do("wait 0.1", Up));
		Assert.Contains(" from 14 pushes", s.Do("wait 0.5", "objects"));
		// 1.0 s after the throw, a fresh object waits at the origin with no force.
		Assert.Contains($"Paper_Ball_{r.Suffix}(Clone) at (0, 0, 0) force (0, 0, 0) from 0 pushes", s.Do("wait 0.4", "objects"));
		Assert.Contains("[sound] throww", s.Do(Up));
		// The first object was thrown 1.0 s before the second. Both remain 9.8 s after the first
		// throw and one is left at 10.0 s, so the first is removed between those times.
		Assert.Equal(2, Regex.Matches(s.Do("wait 8.8", "objects"), " from 14 pushes").Count);
		Assert.Single(Regex.Matches(s.Do("wait 0.2", "objects"), " from 14 pushes"));
	}

	[Theory]
	[InlineData("Bed_Room", "btn_tincan", "tc_bin")]
	[InlineData("Lounge", "btn_tennisball", "tb_bin")]
	[InlineData("Office", "btn_pingpong", "pp_bin")]
	public void BinHitPlaysClipShowsPopupRemovesObjectAndScoresStreak(string scene, string thing, string clip)
	{
		var r = Find(scene);
		var s = new Session();
		s.Enter(r.Button, thing);
		var first = s.Do(Up, "collide " + r.Bin, "objects");
		Assert.Contains("[sound] " + clip, first);
		Assert.Contains(r.Popup + "(Clone) at", first);
		// The bin hit removes the thrown object, so no clone with 1 push is listed.
		Assert.DoesNotContain(" from 1 pushes", first);
		Assert.Contains("\"10 X 1\"", Session.Screen(s.Do("wait 1.5")));
		// Three straight hits score 10 × 1 + 10 × 2 + 10 × 3 = 60, and the popup shows multiplier
		// 3.
		var third = Session.Screen(s.Do("wait 1", Up, "collide " + r.Bin, "wait 1", Up, "collide " + r.Bin));
		Assert.Contains("\"Score: 60\"", third);
		Assert.Contains("\"10 X 3\"", third);
		// sound=1 in the prefs mutes every clip but leaves scoring alone.
		var quiet = new Session(Session.PrefsWith("sound=1"));
		quiet.Enter(r.Button, thing);
		var hit = quiet.Do(Up, "collide " + r.Bin);
		Assert.DoesNotContain("[sound]", hit);
		Assert.Contains("\"Score: 10\"", Session.Screen(hit));
	}

	[Theory, MemberData(nameof(Rooms))]
	public void MissTriggerAndBarrierResetStreak(string scene)
	{
		var r = Find(scene);
		var s = new Session();
		s.Enter(r.Button);
		s.Do(Hits(r, 2));
		// Two hits give 30, the miss resets the multiplier, and the next hit adds 10 for 40.
		Assert.Contains("\"Score: 40\"", Session.Screen(s.Do(Up, "trigger " + r.Miss, "wait 1", Up, "collide " + r.Bin, "wait 1")));
		// The barrier also removes the thrown object and resets the streak, so the next hit adds
		// 10 for 50.
		Assert.DoesNotContain(" from 1 pushes", s.Do(Up, "collide " + r.Barrier, "objects"));
		Assert.Contains("\"Score: 50\"", Session.Screen(s.Do("wait 1", Up, "collide " + r.Bin)));
	}

	[Theory, MemberData(nameof(Rooms))]
	public void FiveHitsArmPowerThrowThatAddsTimeOrIsLostOnMiss(string scene)
	{
		var r = Find(scene);
		var s = new Session();
		s.Enter(r.Button);
		// Five straight hits arm the power throw, and a miss while it is armed logs the loss and
		// drops the banner.
		Assert.Contains("\"POWER THROW...\"", Session.Screen(s.Do(Hits(r, 5))));
		var lost = s.Do(Up, "trigger " + r.Miss, "wait 1");
		Assert.Contains("[log] Power Shot MISSED!!!", lost);
		Assert.DoesNotContain("POWER THROW", Session.Screen(lost));
		var armed = Session.Screen(s.Do(Hits(r, 5)));
		Assert.Contains("\"POWER THROW...\"", armed);
		var power = s.Do(Up, "collide " + r.Bin);
		Assert.Contains("[sound] clap", power);
		Assert.Contains("[log] Power Shot Achieved!!!", power);
		// The clock gains 20 s, and up to a second of play may pass, hence 19 to 20.
		Assert.InRange(Clock(Session.Screen(power)) - Clock(armed), 19, 20);
		// The banner's x must fall over the next 2 seconds, so it slides left.
		var banner = @"texture twenty at (-?\d+),";
		Assert.True(Number(Session.Screen(power), banner) > Number(Session.Screen(s.Do("wait 2")), banner));
	}

	[Theory, MemberData(nameof(Rooms))]
	public void ClockRunsOutToGameOverKeepingBeatenBest(string scene)
	{
		var r = Find(scene);
		var s = new Session();
		s.Enter(r.Button);
		// Each swipe's mouse events add OnGUI calls; the clock still counts in real time.
		Assert.Equal(r.Clock - 5, Clock(Session.Screen(s.Do(Enumerable.Repeat("swipe 960 500 960 510", 100).ToArray()))));
		s.Do(Up, "collide " + r.Bin);
		var over = s.Do("wait " + r.Clock);
		Assert.Contains("[log] GAME OVER", over);
		Assert.Contains("[ad] Chartboost showInterstitial default", over);
		foreach (var shown in new[] { "texture dark ", "texture gameover ", "\"Your Score is 10\"", "\"Best Score is 10\"", "button mainmenu ", "button restart " })
			Assert.Contains(shown, Session.Screen(over));
		Assert.Contains(r.Best + "=10", File.ReadAllText(s.Prefs));
		Assert.Equal(Session.Screen(over), Session.Screen(s.Do("wait 5")));
		// After restart, waiting past the intro shows the saved best on the HUD.
		Assert.Contains("\"Best: 10\"", Session.Screen(s.Do("press restart", "wait 2.6")));
		// The second round scores 0, so the best stays 10 on screen and in prefs.
		Assert.Contains("\"Best Score is 10\"", s.Do("wait " + r.Clock));
		Assert.Contains(r.Best + "=10", File.ReadAllText(s.Prefs));
		Assert.Contains("[scene] MainMenu loaded", s.Do("press mainmenu"));
	}

	[Theory, MemberData(nameof(Rooms))]
	public void PauseFreezesClockRespawnAndWind(string scene)
	{
		var r = Find(scene);
		var s = new Session();
		s.Enter(r.Button);
		var clock = Clock(Session.Screen(s.Do(Up, "wait 0.2")));
		var paused = s.Do("press pause", "objects");
		foreach (var shown in new[] { "texture dark ", "texture gamepause ", "button mainmenu ", "button restart ", "button resume " })
			Assert.Contains(shown, Session.Screen(paused));
		var pushes = @"from (\d+) pushes";
		// While paused, five seconds pass and a swipe is tried: the push count must not change,
		// nothing is thrown and no new object spawns.
		var still = s.Do("wait 5", Up, "objects");
		Assert.DoesNotContain("throww", still);
		Assert.Equal(Number(paused, pushes), Number(still, pushes));
		Assert.Single(Regex.Matches(still, r.Suffix + @"\(Clone\)"));
		Assert.InRange(clock - Clock(Session.Screen(s.Do("press resume"))), 0, 1);
		var resumed = s.Do("wait 1", "objects");
		// A second after resuming, the thrown object has finished its 14 pushes and a fresh one
		// has spawned.
		Assert.Contains(" from 14 pushes", resumed);
		Assert.Contains(" from 0 pushes", resumed);
		Assert.Contains("[scene] " + scene + " loaded", s.Do("press pause", "press restart"));
		Assert.Contains("[scene] MainMenu loaded", s.Do("wait 2.6", "press pause", "press mainmenu"));
	}

	[Theory, MemberData(nameof(Rooms))]
	public void WindShowsTwoDecimalsAndArrowBySign(string scene)
	{
		var r = Find(scene);
		// Reseeds the shared generator so the same wind values come up on every run.
		UnityEngine.Random.seed = 3;
		var s = new Session();
		var screen = Session.Screen(s.Enter(r.Button));
		var leadingZero = false;
		for (var i = 0; i < 30; i++)
		{
			// Wind must print as one digit, a point and two digits, such as 3.07.
			var wind = Regex.Match(screen, "label labelStyle \"(\\d)\\.(\\d\\d)\" ");
			Assert.True(wind.Success, screen);
			// Records whether any reading has 0 right after the point, as in 3.07, and the final
			// assert needs at least one.
			leadingZero |= wind.Groups[2].Value[0] == '0';
			var left = screen.Contains("texture left_bg ");
			Assert.NotEqual(left, screen.Contains("texture rite_bg "));
			if (scene == "Office")
				Assert.InRange(float.Parse(wind.Value.Split('"')[1]), 2.5f, 5.01f);
			var objects = s.Do(Up, "wait 0.6", "objects").Split('\n').Last(l => l.Contains(" from 14 pushes"));
			var push = Number(objects, @"force \((-?[\d.]+),");
			// A left arrow means the thrown object's x force is at most 0, and a right arrow at
			// least 0.
			Assert.True(left ? push <= 0 : push >= 0, objects);
			screen = Session.Screen(s.Do("wait 0.5"));
		}
		Assert.True(leadingZero);
	}

	[Theory]
	[InlineData("Bed_Room", "btn_tennisball", "TennisBallSound")]
	[InlineData("Lounge", "btn_tincan", "CanSound")]
	[InlineData("Office", "btn_pingpong", "MagicBallSound")]
	[InlineData("Office", "btn_paperball", "PaperBallSound")]
	public void SoundBinPlaysObjectSoundOnCollisionAndTriggerWithoutScoring(string scene, string thing, string sound)
	{
		var r = Find(scene);
		var s = new Session();
		s.Enter(r.Button, thing);
		var hit = s.Do(Up, "collide " + r.SoundBin, "trigger " + r.SoundBin);
		// The collision and the trigger each play the object's own sound once, and neither one
		// scores.
		Assert.Equal(2, Regex.Matches(hit, Regex.Escape("[sound] " + sound + "\n")).Count);
		Assert.Contains("\"Score: 0\"", Session.Screen(hit));
		var quiet = new Session(Session.PrefsWith("sound=1"));
		quiet.Enter(r.Button, thing);
		Assert.DoesNotContain("[sound]", quiet.Do(Up, "collide " + r.SoundBin, "trigger " + r.SoundBin));
	}

	[Theory, MemberData(nameof(Rooms))]
	public void PopupRisesFallsAndRemovesItself(string scene)
	{
		var r = Find(scene);
		var s = new Session();
		s.Enter(r.Button);
		// The popup appears at y -14.33, reaches -6 at 0.98 s, is falling between them at 1.38 s
		// and is gone by 1.78 s.
		Assert.Contains(r.Popup + "(Clone) at (0, -14.33, 0)", s.Do(Up, "collide " + r.Bin, "objects"));
		Assert.Contains(r.Popup + "(Clone) at (0, -6, 0)", s.Do("wait 0.98", "objects"));
		Assert.InRange(Number(s.Do("wait 0.4", "objects"), r.Popup + @"\(Clone\) at \(0, (-[\d.]+),"), -14.4f, -6.1f);
		Assert.DoesNotContain(r.Popup + "(Clone)", s.Do("wait 0.4", "objects"));
	}
}
