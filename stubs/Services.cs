// Stand-ins for the outside services that cannot be had here: the ad service (AdTool), the store's
// goods report (SwiftSDK) and the analytics service (UMengConstant). Each says what was asked of it.
using System;

public class AdTool
{
	public enum AdShowType { VideoAd11 }

	/// <summary>Plays no ad and reports the video as watched.</summary>
	public static void ShowAdAndVideo(AdShowType type, int levelId, Action onWatched, Action onFailed)
	{
		Console.WriteLine("ad: " + type + " for level " + levelId + ", no ad played, video reported watched");
		onWatched();
	}
}

public class SwiftSDK
{
	public static void getGoods(string goods, int count, int source, int levelId)
	{
		Console.WriteLine("goods report: " + count + " " + goods + " from " + source + " at level " + levelId);
	}
}

public class UMengConstant
{
	public static void CheckFirstIntoLoading()
	{
		Console.WriteLine("analytics: first into loading");
	}

	public static void CheckPassEventFirstPlay(int levelGid)
	{
		Console.WriteLine("analytics: first play of " + levelGid);
	}

	public static void CheckFirstClickStart()
	{
		Console.WriteLine("analytics: first click start");
	}

	public static void StartLevel(string level)
	{
		Console.WriteLine("analytics: start " + level);
	}
}
