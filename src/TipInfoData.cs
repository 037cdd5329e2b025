public class TipInfoData
{
	/// <summary>
	/// The tips by their string ids.
	/// </summary>
	public static readonly TipInfo[] datas = new TipInfo[] { new TipInfo(520), new TipInfo(521), new TipInfo(522) };
}
