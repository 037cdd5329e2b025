public class TipInfoData
{
	/// <summary>
	/// Empty table, so there are no tip entries to pick from.
	/// </summary>
	public static readonly TipInfo[] datas = new TipInfo[] { };
}
