/*
 * Plays one session from the menu into the Office with the paper ball and checks the scene, the
 * spawned ball and a score of zero.
 */
using Xunit;

public class BuildTests
{
	[Fact]
	public void OfficeStartsWithPaperBallAndScore()
	{
		var s = new Session();
		var printed = s.Do("press play", "press btn_office", "press btn_paperball", "wait 3", "objects");
		Assert.Contains("[scene] Office loaded", printed);
		Assert.Contains("Paper_Ball_Office(Clone) at", printed);
		Assert.Contains("label labelStyle \"Score: 0\"", Session.Screen(printed));
	}
}
