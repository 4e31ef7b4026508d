/* Title: each button loads its puzzle through LoadScene. */
using UnityEngine;
using Xunit;

public class TitleTests {
	[Fact]
	public void ButtonsLoadTheirPuzzles() {
		Play.Load("Title");
		// The screen centre is world (0, 0), which lies between the buttons (x -3..-1 and 1..3),
		// so nothing is hit and Title stays.
		Play.Click(new Vector3(400, 300, 0));
		Assert.Equal("Title", Application.loadedLevelName);
		Play.Click(Play.At("PowerShovelButton"));
		Assert.Equal("quest_1_1", Application.loadedLevelName);
		Play.Load("Title");
		Play.Click(Play.At("MixerTruckButton"));
		Assert.Equal("quest_1_2", Application.loadedLevelName);
	}
}
