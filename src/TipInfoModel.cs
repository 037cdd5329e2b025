using UnityEngine;

public class TipInfoModel
{
	/// <summary>
	/// Returns the text of a random row of TipInfoData.
	/// </summary>
	public static string GetRandomTip()
	{
		return i18n.GetString(TipInfoData.datas[random.Next(TipInfoData.datas.Length)].TipId);
	}

	private static System.Random random = new System.Random();
}
