/*
 * Checks the main menu through Session: start-up music and ad, the room and object pickers, the
 * music and sound toggles kept in the prefs file, help scrolling, the back key and the quit
 * dialog. Most tests build a fresh Session, feed it commands with Do and match the printed lines
 * or the screen text Session.Screen derives from them. Passing an existing prefs path to the
 * constructor starts a second run with the same saved settings.
 */
using System;
using System.IO;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartPlaysMusicInitialisesLeadboltAndShowsMainButtons()
	{
		var s = new Session();
		Assert.Contains("[ad] Leadbolt YOUR_LEADBOLT_SECTION_ID", s.Started);
		Assert.Contains("[sound] bg_music plays, looping", s.Started);
		foreach (var shown in new[] { "texture bg ", "texture text ", "button tryme ", "button play ", "button music_on ", "button sound_on ", "button help " })
			Assert.Contains(shown, Session.Screen(s.Started));
	}

	[Fact]
	public void PlayPicksRoomThenObjectAndLoadsIt()
	{
		var rooms = Session.Screen(new Session().Do("press play"));
		Assert.Contains("button btn_bedroom \"Bed Room\"", rooms);
		Assert.Contains("button btn_lounge \"Lounge\"", rooms);
		Assert.Contains("button btn_office \"Office\"", rooms);
		// Each case starts a fresh session, then presses play, a room and an object. It expects
		// that room's scene to load and the object's name in Global.game_obj, such as Magic_Ball
		// for the ping-pong ball.
		foreach (var (room, button, thing, name) in new[] {
			("Bed_Room", "btn_bedroom", "btn_paperball", "Paper_Ball"), ("Lounge", "btn_lounge", "btn_tincan", "Can"),
			("Office", "btn_office", "btn_tennisball", "Tennis_Ball"), ("Bed_Room", "btn_bedroom", "btn_pingpong", "Magic_Ball") })
		{
			var s = new Session();
			var things = Session.Screen(s.Do("press play", "press " + button));
			Assert.Contains("texture sel_obj ", things);
			foreach (var shown in new[] { "\"Paper Ball\"", "\"Tin Can\"", "\"Tennis Ball\"", "\"Ping-Pong Ball\"" })
				Assert.Contains(shown, things);
			Assert.Contains("[scene] " + room + " loaded", s.Do("press " + thing));
			Assert.Equal(name, Global.game_obj);
		}
	}

	[Fact]
	public void MusicButtonFlipsPrefAndLoopLastingIntoNextStart()
	{
		var s = new Session();
		var off = s.Do("press music_on");
		Assert.Contains("[sound] bg_music stops", off);
		Assert.Contains("button music_off ", Session.Screen(off));
		// Pressing music_on turns music off and saves music=1, so a second session on the same
		// prefs file starts silent.
		Assert.Contains("music=1", File.ReadAllText(s.Prefs));
		var next = new Session(s.Prefs);
		Assert.DoesNotContain("bg_music", next.Started);
		Assert.Contains("[sound] bg_music plays, looping", next.Do("press music_off"));
		Assert.Contains("music=0", File.ReadAllText(s.Prefs));
	}

	[Fact]
	public void SoundButtonSilencesClicksUntilSwitchedBackOn()
	{
		var s = new Session();
		var off = s.Do("press sound_on");
		Assert.Contains("button sound_off ", Session.Screen(off));
		Assert.Contains("sound=1", File.ReadAllText(s.Prefs));
		// With sound off no click plays on any screen, not even for the press that switches sound
		// back on.
		Assert.DoesNotContain("click_sound", s.Do("press help", "press help_close", "press play", "escape", "press sound_off"));
		Assert.Contains("sound=0", File.ReadAllText(s.Prefs));
		Assert.Contains("[sound] click_sound", s.Do("press help"));
	}

	[Fact]
	public void HelpScrollsWithinItsContentAndCloses()
	{
		var s = new Session();
		var help = Session.Screen(s.Do("press help"));
		Assert.Contains("texture help_bg ", help);
		Assert.Contains("button help_close ", help);
		// The view starts at y 230 of the 800-high layout, shown 1.35 times taller on the 1080-high screen.
		Assert.Contains("texture help_text at 248,311 ", help);
		// Scrolling 300 moves the text to layout y -70, about -94.5 on screen, printed -95.
		Assert.Contains("texture help_text at 248,-95 ", s.Do("scroll 300"));
		// Scrolling far in either direction stops at -1041 one way and at the starting 311 the
		// other, so both ends are clamped.
		Assert.Contains("texture help_text at 248,-1041 ", s.Do("scroll 5000"));
		Assert.Contains("texture help_text at 248,311 ", s.Do("scroll -9000"));
		Assert.Contains("button play ", Session.Screen(s.Do("press help_close")));
	}

	[Fact]
	public void TryMeAsksLeadboltForAnAd() =>
		Assert.Contains("[ad] Leadbolt YOUR_LEADBOLT_AD_SECTION_ID", new Session().Do("press tryme"));

	[Fact]
	public void BackKeyStepsBackOneScreenWithClick()
	{
		var s = new Session();
		// Back on the main menu opens the quit dialog with a click, and back again closes it.
		var quit = s.Do("escape");
		Assert.Contains("[sound] click_sound", quit);
		foreach (var shown in new[] { "texture quit_bg ", "button yes ", "button no " })
			Assert.Contains(shown, Session.Screen(quit));
		Assert.Contains("button play ", Session.Screen(s.Do("escape")));
		Assert.Contains("button play ", Session.Screen(s.Do("press play", "escape")));
		// From the object picker, back returns to the room picker, and from there to the main
		// menu.
		Assert.Contains("button btn_office ", Session.Screen(s.Do("press play", "press btn_lounge", "escape")));
		Assert.Contains("button play ", Session.Screen(s.Do("escape")));
		Assert.Contains("button play ", Session.Screen(s.Do("press help", "escape")));
	}

	[Fact]
	public void QuitDialogNoGoesBackAndYesEndsThePlayer()
	{
		Assert.Contains("button play ", Session.Screen(new Session().Do("escape", "press no")));
		// The console is swapped so Player.Main reads this command script and writes into printed,
		// and the finally block restores both even if Main throws.
		var input = Console.In;
		var output = Console.Out;
		var printed = new StringWriter();
		try
		{
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Session.PrefsWith());
			Console.SetIn(new StringReader("escape\npress yes\npress play\n"));
			Console.SetOut(printed);
			Player.Main();
		}
		finally
		{
			Console.SetIn(input);
			Console.SetOut(output);
		}
		// Nothing may be printed after [quit], not even for the press play that follows yes.
		Assert.EndsWith("[quit]\n", printed.ToString());
	}
}
