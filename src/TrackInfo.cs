/// <summary>
/// Holds one track's static data: ids, model and picture names, a duration, and three parallel
/// five-slot tables of N2O points, N2O count strings and time checkpoints. The constructor packs
/// the five numbered arguments of each group into an array, so slot 0 holds the first and slot 4
/// the fifth. The difficulty argument is accepted but not kept. TrackName asks i18n for the text of
/// the stored string id on every read, so it follows the current language. The array properties
/// hand out the stored arrays themselves, so writing to an element changes this track for every
/// reader.
/// </summary>
public class TrackInfo
{
	public TrackInfo(int id, int gid, int nameStringId, string modelName, string trackPic, int duration, int difficulty, int n2oPoint1, string n2oCount1, int n2oPoint2, string n2oCount2, int n2oPoint3, string n2oCount3, int n2oPoint4, string n2oCount4, int n2oPoint5, string n2oCount5, int timeCheckPoint1, int timeCheckPoint2, int timeCheckPoint3, int timeCheckPoint4, int timeCheckPoint5)
	{
		mId = id;
		mGID = gid;
		mTrackNameStringId = nameStringId;
		mModelName = modelName;
		mTrackPic = trackPic;
		mDuration = duration;
		mN2OPoints = new int[5];
		mN2OPoints[0] = n2oPoint1;
		mN2OPoints[1] = n2oPoint2;
		mN2OPoints[2] = n2oPoint3;
		mN2OPoints[3] = n2oPoint4;
		mN2OPoints[4] = n2oPoint5;
		mN2OCounts = new string[5];
		mN2OCounts[0] = n2oCount1;
		mN2OCounts[1] = n2oCount2;
		mN2OCounts[2] = n2oCount3;
		mN2OCounts[3] = n2oCount4;
		mN2OCounts[4] = n2oCount5;
		mTimeCheckPoints = new int[5];
		mTimeCheckPoints[0] = timeCheckPoint1;
		mTimeCheckPoints[1] = timeCheckPoint2;
		mTimeCheckPoints[2] = timeCheckPoint3;
		mTimeCheckPoints[3] = timeCheckPoint4;
		mTimeCheckPoints[4] = timeCheckPoint5;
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

	public string ModelName
	{
		get
		{
			return this.mModelName;
		}
	}

	public string TrackName
	{
		get
		{
			return i18n.GetString(this.mTrackNameStringId);
		}
	}

	public string TrackPic
	{
		get
		{
			return this.mTrackPic;
		}
	}

	public int Duration
	{
		get
		{
			return this.mDuration;
		}
	}

	public int[] N2OPoints
	{
		get
		{
			return this.mN2OPoints;
		}
	}

	public string[] N2OCounts
	{
		get
		{
			return this.mN2OCounts;
		}
	}

	public int[] TimeCheckPoints
	{
		get
		{
			return this.mTimeCheckPoints;
		}
	}

	private int mId;

	private int mGID;

	private int mTrackNameStringId;

	private string mModelName;

	private string mTrackPic;

	private int mDuration;

	private int[] mN2OPoints;

	private string[] mN2OCounts;

	private int[] mTimeCheckPoints;
}
