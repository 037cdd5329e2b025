/// <summary>
/// Holds the seven tracks as a fixed table whose array index equals each row's Id and the matching
/// TRACK_ constant, so datas[TRACK_NEVADA] is the row with Id 2. _ID_MAX equals the row count.
/// Unused N2O and checkpoint slots hold 0 or null. GIDs run 21001 to 21007 and name string ids run
/// 386 to 392 in step with Id.
/// </summary>
public class TrackInfoData
{
	public const int TRACK_MONACO = 0;
	public const int TRACK_LONDON = 1;
	public const int TRACK_NEVADA = 2;
	public const int TRACK_VENICE = 3;
	public const int TRACK_NA4 = 4;
	public const int TRACK_NA5 = 5;
	public const int TRACK_NA6 = 6;
	
	public const int _ID_MAX = 7;
	
	public static readonly TrackInfo[] datas = new TrackInfo[] { new TrackInfo(0, 21001, 386, "S14", "map_Monaco", 1790, 1, 750, "LMR", 1650, "LMR", 0, null, 0, null, 0, null, 500, 1100, 0, 0, 0), new TrackInfo(1, 21002, 387, "S10", "map_chinatown", 2208, 2, 200, "LMR", 1300, "LMR", 0, null, 0, null, 0, null, 700, 1440, 0, 0, 0), new TrackInfo(2, 21003, 388, "S11", "map_Afghanistan", 2362, 3, 350, "LMR", 800, "LMR", 1150, "LMR", 1800, "LMR", 2300, "LMR", 750, 1540, 0, 0, 0), new TrackInfo(3, 21004, 389, "S13", "map_San-Francisco", 2388, 4, 500, "LMR", 1000, "LMR", 1800, "LMR", 2300, null, 0, null, 760, 1560, 0, 0, 0), new TrackInfo(4, 21005, 390, "S16", "map_hongkong", 3910, 5, 500, "LMR", 1100, "LMR", 2400, "LMR", 3075, "LMR", 0, null, 940, 1910, 2900, 0, 0), new TrackInfo(5, 21006, 391, "S17", "map_Scotland", 4389, 5, 900, "LMR", 1800, "LMR", 2700, "LMR", 3800, "LMR", 0, null, 1060, 2150, 3260, 0, 0), new TrackInfo(6, 21007, 392, "S15", "map_apls", 3458, 4, 1100, "LMR", 1840, "LMR", 2540, "LMR", 3190, "LMR", 0, null, 830, 1690, 2570, 0, 0) };
}
