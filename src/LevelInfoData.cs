/*
 * Holds two fixed lookup tables in static arrays. One lists race limit kinds, each pairing an id
 * with a GID and a localized hint. The other lists the 54 levels, each with its chapter and the
 * stars that unlock it. In both arrays an entry's index equals its Id, so callers can index them
 * directly by id. The entries expose only getters.
 */
using System.Text;

/// <summary>
/// One kind of race limit. Every field is set only by the constructor, so an instance does not
/// change after it is built.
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
    /// <summary>
    /// The text is looked up through i18n on every read, not stored. Several limit kinds share
    /// string ids 381 and 382, so their hints read the same.
    /// </summary>
    public string Hint
    {
        get { return i18n.GetString(mStringId); }
    }
}

/// <summary>
/// The constants are both the limit ids and the indexes into datas, since each entry is built with
/// the constant equal to its position. The GIDs run from 32001 to 32007 in the same order, so GID
/// minus 32001 gives the id.
/// </summary>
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
    /// Count of limit kinds: one past the largest id (6), and equal to the seven entries of datas.
    /// A loop over ids should stop below it.
    /// </summary>
    public const int _ID_MAX = 7;

    /// <summary>
    /// Keep the entries in id order, because lookups of the form datas[id] depend on position.
    /// </summary>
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

/// <summary>
/// The levels, 6 to each of the 9 chapters, in id order. GIDs run on from 11001, so a level's GID
/// less the first level's is its id.
/// </summary>
public class LevelInfoData
{
    /// <summary>
    /// One level's fixed data. All four values are set only by the constructor.
    /// </summary>
    public class LevelInfoItem
    {
        private int mId = 0;
        private int mGID = 0;
        private int mChapterId = 0;
        private int mUnlockStars = 0;
        public LevelInfoItem(int id, int gid, int chapterId, int unlockStars)
        {
            mId = id;
            mGID = gid;
            mChapterId = chapterId;
            mUnlockStars = unlockStars;
        }
        public int Id
        {
            get { return mId; }
        }
        public int GID
        {
            get { return mGID; }
        }
        public int ChapterId
        {
            get { return mChapterId; }
        }
        /// <summary>
        /// The stars that open this level; the first level needs none.
        /// </summary>
        public int UnlockStars
        {
            get { return mUnlockStars; }
        }
    }

    /// <summary>
    /// Each source row is one chapter. UnlockStars is 3 times Id, and ChapterId is Id divided by 6.
    /// For example, level 13 has GID 11014, sits in chapter 2 and needs 39 stars.
    /// </summary>
    public static readonly LevelInfoItem[] datas = new LevelInfoItem[]
    {
        new LevelInfoItem(0, 11001, 0, 0), new LevelInfoItem(1, 11002, 0, 3), new LevelInfoItem(2, 11003, 0, 6), new LevelInfoItem(3, 11004, 0, 9), new LevelInfoItem(4, 11005, 0, 12), new LevelInfoItem(5, 11006, 0, 15),
        new LevelInfoItem(6, 11007, 1, 18), new LevelInfoItem(7, 11008, 1, 21), new LevelInfoItem(8, 11009, 1, 24), new LevelInfoItem(9, 11010, 1, 27), new LevelInfoItem(10, 11011, 1, 30), new LevelInfoItem(11, 11012, 1, 33),
        new LevelInfoItem(12, 11013, 2, 36), new LevelInfoItem(13, 11014, 2, 39), new LevelInfoItem(14, 11015, 2, 42), new LevelInfoItem(15, 11016, 2, 45), new LevelInfoItem(16, 11017, 2, 48), new LevelInfoItem(17, 11018, 2, 51),
        new LevelInfoItem(18, 11019, 3, 54), new LevelInfoItem(19, 11020, 3, 57), new LevelInfoItem(20, 11021, 3, 60), new LevelInfoItem(21, 11022, 3, 63), new LevelInfoItem(22, 11023, 3, 66), new LevelInfoItem(23, 11024, 3, 69),
        new LevelInfoItem(24, 11025, 4, 72), new LevelInfoItem(25, 11026, 4, 75), new LevelInfoItem(26, 11027, 4, 78), new LevelInfoItem(27, 11028, 4, 81), new LevelInfoItem(28, 11029, 4, 84), new LevelInfoItem(29, 11030, 4, 87),
        new LevelInfoItem(30, 11031, 5, 90), new LevelInfoItem(31, 11032, 5, 93), new LevelInfoItem(32, 11033, 5, 96), new LevelInfoItem(33, 11034, 5, 99), new LevelInfoItem(34, 11035, 5, 102), new LevelInfoItem(35, 11036, 5, 105),
        new LevelInfoItem(36, 11037, 6, 108), new LevelInfoItem(37, 11038, 6, 111), new LevelInfoItem(38, 11039, 6, 114), new LevelInfoItem(39, 11040, 6, 117), new LevelInfoItem(40, 11041, 6, 120), new LevelInfoItem(41, 11042, 6, 123),
        new LevelInfoItem(42, 11043, 7, 126), new LevelInfoItem(43, 11044, 7, 129), new LevelInfoItem(44, 11045, 7, 132), new LevelInfoItem(45, 11046, 7, 135), new LevelInfoItem(46, 11047, 7, 138), new LevelInfoItem(47, 11048, 7, 141),
        new LevelInfoItem(48, 11049, 8, 144), new LevelInfoItem(49, 11050, 8, 147), new LevelInfoItem(50, 11051, 8, 150), new LevelInfoItem(51, 11052, 8, 153), new LevelInfoItem(52, 11053, 8, 156), new LevelInfoItem(53, 11054, 8, 159),
    };
}
