using System.Collections.Generic;
using System.Linq;
using LevelInfo = LevelInfoData.LevelInfoItem;

/// <summary>
/// The chapters, the lock rules of chapters and levels, and the level that the player selected.
/// </summary>
public class LevelInfoManager
{
	private static readonly List<ChapterInfo> chapters = LevelInfoData.datas.Select(l => l.ChapterId).Distinct().Select(id => new ChapterInfo(id)).ToList();
	private static LevelInfo selected = LevelInfoData.datas[0];

	public static List<ChapterInfo> GetGameChapters()
	{
		return chapters;
	}

	public static ChapterInfo GetChapterInfoById(int chapterId)
	{
		return chapters[chapterId];
	}

	/// <summary>
	/// A level is locked while its chapter is locked or the level before it is not passed.
	/// </summary>
	public static bool IsLevelLocked(int chapterId, int levelId)
	{
		return GetChapterInfoById(chapterId).IsLocked() || LevelInfoData.datas[levelId].GID - 1 > GameSettings.MaxRaceLevelPassed;
	}

	public static LevelInfo GetSelectedLevelInfo()
	{
		return selected;
	}

	public static void SelectLevel(int levelId)
	{
		selected = LevelInfoData.datas[levelId];
	}
}

public class ChapterInfo
{
	private int mId;

	public ChapterInfo(int id)
	{
		mId = id;
	}

	/// <summary>
	/// A chapter is locked until the level before its first level is passed.
	/// </summary>
	public bool IsLocked()
	{
		return LevelInfoData.datas.First(l => l.ChapterId == mId).GID - 1 > GameSettings.MaxRaceLevelPassed;
	}
}
