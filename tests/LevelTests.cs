using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// Set by LoadLevel; PassThePath and Park read them, so neither may run before it.
	/// </summary>
	GameObject car, bay;
	Collider front, back;

	void LoadLevel()
	{
		Load("Level01");
		car = Scenes.PlayerCar();
		bay = Find("Bay");
		// The car's first and second child carry the front and back marker colliders; GetChild
		// reads the children in the order they were parented.
		front = car.transform.GetChild(0).GetComponent<Collider>();
		back = car.transform.GetChild(1).GetComponent<Collider>();
	}

	/// <summary>
	/// Hands the Path marker's collider to the car as if it drove through. Find gives null once the
	/// marker is gone, so a second call would throw a NullReferenceException.
	/// </summary>
	void PassThePath() => car.SendMessage("OnTriggerEnter", Find("Path").GetComponent<Collider>());

	// Both markers stay in the bay, as the physics reports each frame.
	void Park(float seconds)
	{
		// Runs while i is below seconds / 0.02, so Park(1.9f) covers about 95 frames, or 1.9 s,
		// and Park(3) covers 150.
		for (int i = 0; i < seconds / 0.02f; i++)
		{
			bay.SendMessage("OnTriggerStay", front);
			bay.SendMessage("OnTriggerStay", back);
			Host.Frame(0.02f);
		}
	}

	[Fact]
	public void TheLevelIsWonTwoSecondsAfterBothMarkersAreInTheBay()
	{
		LoadLevel();
		// Parking counts only after the path marker is passed, and the marker is expected to be
		// gone afterwards.
		PassThePath();
		Assert.Null(Find("Path"));
		// One marker in the bay puts ValuePassed at 25, and the next frame draws the bar slider 50
		// wide.
		bay.SendMessage("OnTriggerStay", front);
		Assert.Equal(25, EnergyBar.ValuePassed);
		Host.Frame(0.02f);
		Assert.Equal(50, Find("BarSlider").guiTexture.pixelInset.width);
		// After about 1.9 s with both markers in, the bar reads 85 but the level is not yet won;
		// 0.2 s more and a 0.1 s run load LevelWin, with a level time from 2 to 2.2 s.
		Park(1.9f);
		Assert.Equal(85, EnergyBar.ValuePassed);
		Assert.Equal("Level01", Application.loadedLevelName);
		Park(0.2f);
		Host.Run(0.1f);
		Assert.Equal("LevelWin", Application.loadedLevelName);
		Assert.InRange(StaticVariables.levelTime, 2, 2.2f);
	}

	[Fact]
	public void NoParkingBeforeEveryPathMarkerIsPassed()
	{
		LoadLevel();
		// Three seconds parked without passing the path neither wins nor shows the bar slider.
		Park(3);
		Assert.Equal("Level01", Application.loadedLevelName);
		Assert.Null(Find("BarSlider"));
	}

	[Fact]
	public void LeavingTheBayStepsTheBarDownAndStopsTheWin()
	{
		LoadLevel();
		PassThePath();
		Park(1);
		// Each marker that leaves takes 25 off the bar, and with none left the slider goes.
		bay.SendMessage("OnTriggerExit", front);
		Assert.Equal(25, EnergyBar.ValuePassed);
		bay.SendMessage("OnTriggerExit", back);
		Assert.Equal(0, EnergyBar.ValuePassed);
		Assert.Null(Find("BarSlider"));
		Host.Run(2);
		Assert.Equal("Level01", Application.loadedLevelName);
		// 1.9 s parked, one marker out, then 1 s more is expected not to win: the time before the
		// exit does not add to the time after it.
		Park(1.9f);
		bay.SendMessage("OnTriggerExit", front);
		Host.Run(0.5f);
		Park(1);
		Assert.Equal("Level01", Application.loadedLevelName);
	}

	[Fact]
	public void EachCrashStepsTheDamageAndDrainsTheBarUntilTheLevelFails()
	{
		GUITexture damageBar = null;
		// Replaces the Level01 builder for this test only, so the level also has a damage bar
		// wired to a DamageSlider.
		Host.Scene("Level01", () =>
		{
			Scenes.LevelScene();
			damageBar = Scenes.Gui("Damage Bar", 0.1f, 0.9f);
			damageBar.gameObject.AddComponent<DamageSlider>()._damageSlider = damageBar;
		});
		LoadLevel();
		car.AddComponent<Crash>();
		Collision cone = new Collision(Scenes.Make("Cone", tag: "obstacle"));
		car.SendMessage("OnCollisionEnter", cone);
		Host.Run(2.5f);
		// One hit gives damage 30 and a bar 70 wide; a second hit leaves the bar 40 wide and still
		// no retry button.
		Assert.Equal(30, StaticVariables._carDamage);
		Assert.Equal(70, damageBar.pixelInset.width);
		car.SendMessage("OnCollisionEnter", cone);
		Host.Run(2.5f);
		Assert.Equal(40, damageBar.pixelInset.width);
		Assert.Null(Find("Btn_Retry"));
		car.SendMessage("OnCollisionEnter", cone);
		Host.Run(2);
		// The third hit is expected to bring damage to 100, fold the bar's height to 0 and show
		// Btn_Retry, which reloads Level01 with damage back at 0.
		Assert.Equal(100, StaticVariables._carDamage);
		Assert.Equal(0, damageBar.pixelInset.height);
		Click("Btn_Retry");
		Assert.Equal("Level01", Application.loadedLevelName);
		Assert.Equal(0, StaticVariables._carDamage);
	}

	[Fact]
	public void AnExplosionFailsTheLevelAtOnceAndAFailedLevelIsNotWon()
	{
		LoadLevel();
		car.AddComponent<Crash>();
		// A contact tagged ExplosionArea sets damage to 100 with no wait and shows the fail
		// button; after that, passing the path and parking 2.5 s does not win.
		car.SendMessage("OnCollisionEnter", new Collision(Scenes.Make("Tank", tag: "ExplosionArea")));
		Assert.Equal(100, StaticVariables._carDamage);
		Assert.NotNull(Find("Btn_NextLevelFail"));
		PassThePath();
		Park(2.5f);
		Assert.Equal("Level01", Application.loadedLevelName);
	}

	[Fact]
	public void ACrashOnceToppledFailsTheLevel()
	{
		LoadLevel();
		car.AddComponent<Toppled>();
		// Lets the added Toppled script run one frame before any contact.
		Host.Frame(0.02f);
		// A contact with an Untagged marker does not count; one tagged Ground sets the toppled
		// flag, full damage and the retry button.
		car.SendMessage("OnTriggerEnter", Marker("Wall"));
		Assert.False(StaticVariables._toppled);
		car.SendMessage("OnTriggerEnter", Marker("Ground", "Ground"));
		Assert.True(StaticVariables._toppled);
		Assert.Equal(100, StaticVariables._carDamage);
		Assert.NotNull(Find("Btn_Retry"));
	}

	[Fact]
	public void TheMissionTimerShowsMinutesAndSecondsWithThePenaltyAddedAndFitsTheScreen()
	{
		// At 1920 by 1200 the Time Show inset is expected to be 192 by 96, and the font size 1920
		// / 25, which integer division makes 76.
		Host.ScreenSize(1920, 1200);
		LoadLevel();
		GameObject timer = Find("Timer");
		Rect inset = Find("Time Show").guiTexture.pixelInset;
		Assert.Equal(192, inset.width, 3);
		Assert.Equal(96, inset.height, 3);
		Assert.Equal(1920 / 25, timer.GetComponent<GUIText>().fontSize);
		// 59.7 s plus the load frame is 59.72 s and shows "0:59 ", so the seconds are cut, not
		// rounded; 65.02 s shows "1:05 ", and a 60 s penalty adds one minute.
		Host.Run(59.7f);
		Assert.Equal("0:59 ", timer.GetComponent<GUIText>().text);
		Host.Run(5.3f);
		Assert.Equal("1:05 ", timer.GetComponent<GUIText>().text);
		StaticVariables._penaltyTime = 60;
		Host.Frame(0.02f);
		Assert.Equal("2:05 ", timer.GetComponent<GUIText>().text);
	}

	[Fact]
	public void TheWinScreenScoresByTimeAddsToTheTotalAndUnlocks()
	{
		// Level 5 won in 100 s falls in the 350 band: 1000 saved plus 350 gives 1350, levels
		// unlock to 6 and cars to 3, and two of the three stars are shown.
		PlayerPrefs.SetInt(GameEnumCars.totalScore, 1000);
		StaticVariables.currentLevel = 5;
		StaticVariables.levelTime = 100;
		string output = Output(() =>
		{
			Load("LevelWin");
			Host.Run(2.5f);
		});
		Assert.Equal("350", Find("Level Score").GetComponent<GUIText>().text);
		Assert.Equal("1350", Find("Total Score").GetComponent<GUIText>().text);
		Assert.Equal(6, PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels));
		Assert.Equal(3, PlayerPrefs.GetInt(GameEnumCars.UnlockedCars));
		Assert.NotNull(Find("Star2 Effect"));
		Assert.Null(Find("Star3 Effect"));
		Assert.Equal(1.4f, Find("Star2").transform.localScale.x, 3);
		Assert.Equal(0, Find("Star3").transform.localScale.x, 3);
		Assert.Equal(0.28f, Find("Btn_NextLevel").transform.position.y, 3);
		// The captured console text must include the level-complete ad.
		Assert.Contains("Ad shown on LEVELCOMPLETE_page", output);
	}

	/// <summary>
	/// 45 s still scores 500 and 120 s still scores 350, while 120.5 s drops to 200.
	/// </summary>
	[Theory]
	[InlineData(45, 500)]
	[InlineData(120, 350)]
	[InlineData(120.5f, 200)]
	public void TheScoreBandsEndAt45And120Seconds(float seconds, int score)
	{
		StaticVariables.levelTime = seconds;
		Load("LevelWin");
		Assert.Equal(score, StaticVariables.levelScore);
	}

	/// <summary>
	/// Level 1 with nothing saved unlocks 2 levels and no cars; level 2 keeps a saved 10 instead of
	/// lowering it, with 4 cars; level 11 unlocks 12 levels and 5 cars.
	/// </summary>
	[Theory]
	[InlineData(1, 0, 2, 0)]
	[InlineData(2, 10, 10, 4)]
	[InlineData(11, 0, 12, 5)]
	public void UnlocksNeverGoDownAndCarsFollowTheLevels(int level, int saved, int levels, int cars)
	{
		StaticVariables.currentLevel = level;
		PlayerPrefs.SetInt(GameEnumCars.UnlockedLevels, saved);
		Load("LevelWin");
		Assert.Equal(levels, PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels));
		Assert.Equal(cars, PlayerPrefs.GetInt(GameEnumCars.UnlockedCars));
	}
}
