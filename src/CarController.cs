/// <summary>
/// The car selection's state, which the main menu resets before the level page opens.
/// </summary>
public class CarController
{
	public static int entry;
	public static int modelid;
	public static int canShowAd;
}

public class CarView
{
	public static int entry;
}
