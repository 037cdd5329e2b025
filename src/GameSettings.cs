using UnityEngine;

/// <summary>
/// The player's saved settings and progress, kept in PlayerPrefs.
/// </summary>
public class GameSettings
{
	/// <summary>The chapter page that the level picker shows.</summary>
	public static int IndexLevelPage
	{
		get { return PlayerPrefs.GetInt("IndexLevelPage", 0); }
		set { PlayerPrefs.SetInt("IndexLevelPage", value); }
	}

	/// <summary>The GID of the furthest level passed; the GID before the first level's when none is.</summary>
	public static int MaxRaceLevelPassed
	{
		get { return PlayerPrefs.GetInt("MaxRaceLevelPassed", LevelInfoData.datas[0].GID - 1); }
	}

	public static int CountN2O
	{
		get { return PlayerPrefs.GetInt("CountN2O", 0); }
	}

	public static void AddCountN2O(int count)
	{
		PlayerPrefs.SetInt("CountN2O", CountN2O + count);
	}
}
