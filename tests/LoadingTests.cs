/*
 * Plays the loading page: the nitro video offer, the progress text, the continue tap that enters
 * the race, and the background that changes with each opening.
 */
using UnityEngine;
using Xunit;

public class LoadingTests : GameTest
{
	[Fact]
	public void WatchingTheVideoAddsTwoNitroAndOneTapEntersTheRace()
	{
		PlayerPrefs.SetInt("CountN2O", 1);
		Open("Loading");
		Tap("yes", 8);
		// One nitro was saved and the watched video adds two, giving 3.
		Assert.Equal(3, GameSettings.CountN2O);
		Assert.False(Shown("panelVideo"));
		// The first tap runs no frames and the second runs ten; after twelve frames the race still
		// has not loaded, and it loads within two more, with the loading sound printed only once.
		Tap("continue", 0);
		Tap("continue", 10);
		Assert.Equal("Loading", Application.loadedLevelName);
		Application.Run(2);
		Assert.Equal("Race", Application.loadedLevelName);
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(output.ToString(), "sound: Loading"));
	}

	[Fact]
	public void DecliningLoadsWithoutNitroAndWaitsForTheTap()
	{
		Open("Loading");
		Assert.False(Shown("continue"));
		Tap("no", 8);
		Assert.False(Shown("panelVideo"));
		Assert.Equal("100%", Text("progress"));
		Assert.True(Shown("continue"));
		Assert.Equal(0, GameSettings.CountN2O);
	}

	[Fact]
	public void BackgroundsAlternateAndTheBackKeyIsIgnored()
	{
		Open("Loading");
		Assert.True(Shown("bg1") && !Shown("bg2"));
		Tap("back");
		Assert.Equal("Loading", Application.loadedLevelName);
		Open("Loading");
		Assert.True(Shown("bg2") && !Shown("bg1"));
		Open("Loading");
		Assert.True(Shown("bg1"));
	}
}
