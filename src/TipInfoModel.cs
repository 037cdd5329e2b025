using UnityEngine;

public class TipInfoModel
{
	/// <summary>
	/// Returns an empty string on every call.
	/// </summary>
	public static string GetRandomTip()
	{
		return string.Empty;
	}
}
