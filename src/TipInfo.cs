/// <summary>
/// Holds one tip's string id, which TipInfoModel passes to i18n to get the tip text.
/// </summary>
public class TipInfo
{
	public TipInfo(int tipId)
	{
		this.tipId = tipId;
	}

	public int TipId
	{
		get { return tipId; }
		set { tipId = value; }
	}

	private int tipId;
}
