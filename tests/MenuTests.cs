/*
 * Plays the menu: the start button, the quit dialog, the toast's size and the title's slide-in
 * tween.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartResetsTheCarSelectionAndOpensTheLevelPage()
	{
		Open("Menu");
		// Set to 0 first so the reset to 1 on start shows in the assertion.
		CarView.entry = 0;
		Tap("start");
		Assert.Contains("sound: ButtonClick", output.ToString());
		Assert.Equal(1, CarView.entry);
		Assert.Equal(1, SceneConstant.commonPage);
		Assert.Equal("Level", Application.loadedLevelName);
	}

	[Fact]
	public void CloseAsksFirstAndOnlyConfirmQuits()
	{
		Open("Menu");
		Tap("close");
		Assert.Equal("Do you want to quit the game?", Text("text"));
		Tap("cancel");
		Assert.False(Shown("ItemDialog") || Application.quitRequested);
		Tap("close");
		Tap("confirm");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void ToastGrowsByTwentyForEachExtraLine()
	{
		Open("Menu");
		float length = ToastWidget.Toast("a\nb\nc");
		// Three lines are two more than one, so the length is 2 and the height 100, meaning a
		// one-line toast is 60 high.
		Assert.Equal(2f, length);
		Assert.Equal(100, GameObject.Find("ItemToast").GetComponent<UISprite>().height);
	}

	[Fact]
	public void TweenAddSlidesAgainFromTheStartItCaptured()
	{
		Open("Menu");
		GameObject title = GameObject.Find("title");
		Assert.Equal(new Vector3(0, 400, 0), title.transform.localPosition);
		title.SetActive(false);
		title.SetActive(true);
		Application.Run(1);
		Assert.Equal(new Vector3(0, 575, 0), title.transform.localPosition);
		GameObject atOrigin = new GameObject("atOrigin");
		atOrigin.SetActive(false);
		atOrigin.AddComponent<TweenPosition>();
		atOrigin.AddComponent<TweenAdd>().ToPos = new Vector3(0, -200, 0);
		atOrigin.SetActive(true);
		Application.Run(8);
		// Played a second time, the object ends at -200 again rather than -400, so the slide
		// starts from the position first captured, not from where the last one ended.
		atOrigin.SetActive(false);
		atOrigin.SetActive(true);
		Application.Run(8);
		Assert.Equal(new Vector3(0, -200, 0), atOrigin.transform.localPosition);
	}
}
