using UnityEngine;

/// <summary>
/// Drops the graphics quality to the fastest level on a device with little memory.
/// </summary>
public class QualityManager
{
	public static bool CheckIfNeedSwitchQuality()
	{
		return SystemInfo.systemMemorySize < 1024 && QualitySettings.GetQualityLevel() > 0;
	}

	public static void Switch2Fastest()
	{
		QualitySettings.SetQualityLevel(0);
	}
}

/// <summary>
/// Build switches; the debug builds skip the store's goods report.
/// </summary>
public class ControllerTool
{
	public static readonly ControllerTool Instance = new ControllerTool();
	public bool isAndroidDebug = false;
	public bool isIOSDebug = false;
}
