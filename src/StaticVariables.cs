/*
 * Static fields that carry game state between scenes. Statics are not reset when a scene loads, so
 * each value lasts until code overwrites it or the app restarts.
 */
using UnityEngine;

public class StaticVariables {
	
	public static int currentLevel;	
	public static float levelTime;
	public static int carNumber;
	public static string carSelected; //CarModel selected
	public static string levelSelected; // LevelModel Selected
	public static bool carChosen;
	public static bool levelChosen;
	public static bool userCar;
	public static bool menuComplete;
	public static bool titleCam;
	/// <summary>
	/// The win screen sets this from levelTime to 200, 350 or 500.
	/// </summary>
	public static int levelScore;
	public static bool gameComplete;
	public static string currentLevelName;
	public static string modeSelected;
	public static bool tappedNextCar = false;
	public static bool gamePaused = false;
	public static bool introWatched = false;
	public static float _carDamage;
	public static float _penaltyTime;
	public static bool _toppled;

}
