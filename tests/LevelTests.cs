/*
 * Drives the level page through saved settings, taps and direct LevelView calls: which chapter
 * page it opens on, how the arrows and a drag change and save that page, hiding the main panel,
 * and which levels and chapters are locked. OpenAt also checks every opening: the scroll sits at
 * -1920 times the saved page and that page's dot reads "*".
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	private static LevelView View
	{
		get { return GameObject.Find("levelView").GetComponent<LevelView>(); }
	}

	private static int OpenAt(int page, int maxPassed = 11000)
	{
		PlayerPrefs.SetInt("IndexLevelPage", page);
		PlayerPrefs.SetInt("MaxRaceLevelPassed", maxPassed);
		Open("Level");
		// Each page is 1920 wide, so page 3 puts the scroll at -5760.
		Assert.Equal(-1920 * GameSettings.IndexLevelPage, GameObject.Find("viewScroll").transform.localPosition.x);
		Assert.Equal("*", Text("dot" + GameSettings.IndexLevelPage));
		return GameSettings.IndexLevelPage;
	}

	[Fact]
	public void OpensAtTheSavedPageClampedToTheChapters()
	{
		Assert.Equal(3, OpenAt(3));
		// A saved page of 12 comes back as 8 and -1 as 0, so the valid pages run from 0 to 8.
		Assert.Equal(8, OpenAt(12));
		Assert.Equal(0, OpenAt(-1));
	}

	[Fact]
	public void JumpsToTheNextLevelsChapterOnlyFromTheLastPassedLevelsChapter()
	{
		// With 11012 as the last passed level, a saved page of 1 moves on to 2 while a saved page
		// of 0 stays, so the jump only happens from one page.
		Assert.Equal(2, OpenAt(1, 11012));
		Assert.Equal(0, OpenAt(0, 11012));
	}

	[Fact]
	public void ArrowsWrapAroundTheChapters()
	{
		OpenAt(8);
		Tap("next");
		Assert.Equal(0, GameSettings.IndexLevelPage);
		Tap("prev");
		Assert.Equal(8, GameSettings.IndexLevelPage);
		// On page 8 its neighbours are 7 and, by wrapping, 0; chapter 6 is not among them and is
		// not shown.
		Assert.True(Shown("chapter0") && Shown("chapter7") && !Shown("chapter6"));
	}

	[Fact]
	public void DragSavesThePageThatTheGridCentred()
	{
		OpenAt(0);
		Tap("drag");
		Assert.Equal(1, GameSettings.IndexLevelPage);
		// One drag moves one page: from page 0 to page 1, with the scroll at -1920.
		Assert.Equal(-1920, GameObject.Find("viewScroll").transform.localPosition.x);
	}

	[Fact]
	public void HidingTheMainPanelMovesItAwayUntilShown()
	{
		OpenAt(0);
		View.HidePanMain();
		Assert.Equal(-1000, GameObject.Find("panMain").transform.localPosition.x);
		Assert.Equal(-2, GameObject.Find("viewScroll").GetComponent<UIPanel>().depth);
		Assert.False(Shown("titleBar"));
		View.ShowPanMain();
		Assert.Equal(0, GameObject.Find("panMain").transform.localPosition.x);
		Assert.True(Shown("titleBar"));
	}

	[Fact]
	public void OnlyUnlockedLevelsCanBeSelected()
	{
		OpenAt(1);
		Assert.True(Shown("lock"));
		Tap("level:7");
		// Level 7 is locked at this point, so the tap leaves the selection at level 0, where the
		// test's setup put it.
		Assert.Equal(0, LevelInfoManager.GetSelectedLevelInfo().Id);
		View.UnlockAllChapter(null);
		Tap("level:7");
		Assert.Equal(7, LevelInfoManager.GetSelectedLevelInfo().Id);
	}

	[Fact]
	public void LevelIsLockedWhileItsChapterIsOrTheLevelBeforeIsNotPassed()
	{
		Assert.False(LevelInfoManager.IsLevelLocked(0, 0));
		Assert.True(LevelInfoManager.IsLevelLocked(0, 1));
		// Raising the last passed level to 11006 unlocks chapter 1 up to its level 6 but not level
		// 7 or chapter 2.
		PlayerPrefs.SetInt("MaxRaceLevelPassed", 11006);
		Assert.False(LevelInfoManager.GetChapterInfoById(1).IsLocked());
		Assert.False(LevelInfoManager.IsLevelLocked(1, 6));
		Assert.True(LevelInfoManager.IsLevelLocked(1, 7));
		Assert.True(LevelInfoManager.GetChapterInfoById(2).IsLocked());
	}
}
