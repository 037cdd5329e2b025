/// <summary>
/// Holds one type row: its id, a GID and a string id whose text TypeName fetches from i18n on every
/// read.
/// </summary>
public class TypeInfo
{
	public TypeInfo(int id, int gid, int nameStringId)
	{
		mId = id;
		mGID = gid;
		mNameStringId = nameStringId;
	}

	public int Id
	{
		get
		{
			return this.mId;
		}
	}

	public int GID
	{
		get
		{
			return this.mGID;
		}
	}

	public string TypeName
	{
		get
		{
			return i18n.GetString(this.mNameStringId);
		}
	}

	private int mId;

	private int mGID;

	private int mNameStringId;
}
