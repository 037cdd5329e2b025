/*
 * Plays the race tutorial: tips shown by distance with time stopped, the get button that closes
 * each tip, and which levels have the tutorial at all.
 */
using UnityEngine;
using Xunit;

public class TutorialTests : GameTest
{
	[Fact]
	public void StepsShowByDistanceUntilHelpStops()
	{
		Open("Race");
		Assert.Equal("Steering", Text("tip1"));
		// Time is stopped while a tip is shown and runs again at 1 once help ends.
		Assert.Equal(0f, Time.timeScale);
		Application.Run(8);
		Tap("get");
		Assert.False(Shown("msgBox"));
		Application.Run(24);
		Assert.Equal("Bends", Text("tip1"));
		Tap("get");
		Assert.False(Shown("tutorial"));
		Assert.True(Shown("pause") && Time.timeScale == 1f);
	}

	[Fact]
	public void GetIsIgnoredForASecondAndHighlightedAfterFive()
	{
		Open("Race");
		// Tapped with no frames run, the get button is still within its first second, so the box
		// stays open.
		Tap("get", 0);
		Assert.True(Shown("msgBox"));
		Assert.False(Shown("getHighlight"));
		Application.Run(40);
		Assert.True(Shown("getHighlight"));
	}

	[Fact]
	public void OnlyTutorialLevelsGetHelp()
	{
		LevelInfoManager.SelectLevel(8);
		Open("Race");
		Application.Run(16);
		Assert.Equal("Sharp turns", Text("tip1"));
		LevelInfoManager.SelectLevel(3);
		Open("Race");
		Assert.False(Shown("tutorial"));
	}
}
