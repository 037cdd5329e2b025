using UnityEngine;

/// <summary>
/// Screen ratios against the 1920x1080 layout, and the scene that the loading screen loads.
/// </summary>
public class Constant
{
	public static readonly float ratioWidth = Screen.width / 1920f;
	public static readonly float ratioHeight = Screen.height / 1080f;
	/// <summary>The smaller of the two ratios, for sizes that must fit both ways.</summary>
	public static readonly float ratioChanged = System.Math.Min(ratioWidth, ratioHeight);
	public static string SceneName2Load = "Race";
}

public class SceneConstant
{
	public static bool isAwardRank = false;
	/// <summary>The page that the common scene opens on: 0 is the main page, 1 the level page.</summary>
	public static int commonPage;

	/// <summary>Loads the common scene, which holds the level picker, and keeps the page.</summary>
	public static void ShowCommonScene(int page)
	{
		commonPage = page;
		Application.LoadLevel("Level");
	}
}
