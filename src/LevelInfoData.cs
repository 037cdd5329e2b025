using System.Text;

/// <summary>
/// One race restriction type. It holds an id, a GID and a string id whose localized text is the
/// hint.
/// </summary>
public class LimitInfo
{
    private int mId = 0;
    private int mGID = 0;
    private int mStringId = 0;
    public LimitInfo(int id, int gid, int stringId)
    {
        mId = id;
        mGID = gid;
        mStringId = stringId;
    }
    public int Id
    {
        get { return mId; }
    }
    public int GID
    {
        get { return mGID; }
    }
    public string Hint
    {
        // The hint is looked up on every read. This means it follows the current language.
        get { return i18n.GetString(mStringId); }
    }
}

public class LimitInfoData
{
    public const int LMT_FREE = 0;
    public const int LMT_RMD_CAR = 1;
    public const int LMT_RMD_LVL = 2;
    public const int LMT_CAR = 3;
    public const int LMT_LVL = 4;
    public const int LMT_CAR_ONLY = 5;
    public const int LMT_LVL_ONLY = 6;

    /// <summary>
    /// This is one past the highest LMT_ id. The datas array is indexed by these ids, so its
    /// entries must stay in id order.
    /// </summary>
    public const int _ID_MAX = 7;

    public static readonly LimitInfo[] datas = new LimitInfo[]
    {
        new LimitInfo(LMT_FREE, 32001, 380),
        new LimitInfo(LMT_RMD_CAR, 32002, 381),
        new LimitInfo(LMT_RMD_LVL, 32003, 381),
        new LimitInfo(LMT_CAR, 32004, 382),
        new LimitInfo(LMT_LVL, 32005, 382),
        new LimitInfo(LMT_CAR_ONLY, 32006, 382),
        new LimitInfo(LMT_LVL_ONLY, 32007, 382),
    };
}
