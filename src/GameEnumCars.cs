/// <summary>
/// The PlayerPrefs keys of the saved progress.
/// </summary>
public class GameEnumCars {

	public static string UnlockedCars = "UnlockedCars";
	public static string UnlockedLevels = "UnlockedLevels";
	public static string totalScore = "totalScore";

}
