using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void PlayOnTheTitleGoesThroughLoadingToTheBeginnerTier()
	{
		// One frame after Play the scene is LoadingGame; 0.1 s later it is LevelSelection on the
		// Beginner tier, which lists Lvl01 but not Lvl06.
		Load("Intro");
		Scenes.Click("Btn_Play");
		Host.Frame(0.02f);
		Assert.Equal("LoadingGame", Application.loadedLevelName);
		Host.Run(0.1f);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Assert.Equal("Beginner", StaticVariables.modeSelected);
		Assert.NotNull(Find("Lvl01"));
		Assert.Null(Find("Lvl06"));
	}

	[Theory]
	[InlineData("CarSelection", "Btn_Back", "LevelSelection")]
	[InlineData("LevelSelection", "Btn_Back", "Intro")]
	[InlineData("Level01", "Btn_Home", "Intro")]
	[InlineData("Level01", "Btn_Retry", "Level01")]
	[InlineData("Level01", "Btn_NextLevelFail", "LevelSelection")]
	[InlineData("LevelWin", "Btn_NextLevel", "LevelSelection")]
	[InlineData("LevelWin", "Btn_GHome", "Intro")]
	public void ButtonsChangeTheSceneThroughLoading(string scene, string button, string next)
	{
		Load(scene);
		ClickEventManager.CheckGUIClick(button);
		Host.Frame(0.02f);
		Assert.Equal("LoadingGame", Application.loadedLevelName);
		Host.Run(0.1f);
		Assert.Equal(next, Application.loadedLevelName);
	}

	[Fact]
	public void NextLevelAfterTheLastLevelShowsTheGameCompletePage()
	{
		// After the last level, 15, Next Level stays on the win screen, marks the game complete,
		// hides Btn_NextLevel and moves Btn_GHome to a height of 0.65.
		StaticVariables.currentLevel = 15;
		Load("LevelWin");
		ClickEventManager.CheckGUIClick("Btn_NextLevel");
		Host.Run(1.5f);
		Assert.Equal("LevelWin", Application.loadedLevelName);
		Assert.True(StaticVariables.gameComplete);
		Assert.Null(Find("Btn_NextLevel"));
		Assert.Equal(0.65f, Find("Btn_GHome").transform.position.y, 3);
		ClickEventManager.CheckGUIClick("Btn_GHome");
		Host.Run(0.2f);
		Assert.Equal("Intro", Application.loadedLevelName);
		// A later win on Level04, reached through GameManager.LevelWin, shows Btn_NextLevel again
		// and scores 500.
		Host.Scene("Level04", Scenes.LevelScene);
		Load("Level04");
		GameManager.gameManager.LevelWin();
		Host.Run(0.2f);
		Assert.Equal("LevelWin", Application.loadedLevelName);
		Assert.NotNull(Find("Btn_NextLevel"));
		Assert.Equal("500", Find("Level Score").GetComponent<GUIText>().text);
	}

	[Fact]
	public void ALevelAboveTheUnlockedCountIsRefused()
	{
		// With 4 levels unlocked, a click on Lvl05 stays on the selection screen, while Lvl04
		// records Level04 and opens CarSelection within Click's 0.2 s.
		PlayerPrefs.SetInt(GameEnumCars.UnlockedLevels, 4);
		StaticVariables.modeSelected = "Beginner";
		Load("LevelSelection");
		Click("Lvl05");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Click("Lvl04");
		Assert.Equal("CarSelection", Application.loadedLevelName);
		Assert.Equal("Level04", StaticVariables.levelSelected);
	}

	[Fact]
	public void NextAndPrevStepThroughTheUnlockedCarsAndPlayStartsTheLevelWithThePickedOne()
	{
		// With 3 cars, Prev from the first car wraps to Car3 and hides Car1; Next wraps to Car1,
		// and Next again reaches Car2, whose carNumber is 1. Play then loads Level01 with Car2 as
		// the player's car.
		PlayerPrefs.SetInt(GameEnumCars.UnlockedCars, 3);
		StaticVariables.levelSelected = "Level01";
		Load("CarSelection");
		Click("Btn_Prev");
		Assert.Equal("Car3", StaticVariables.carSelected);
		Assert.Null(Find("Car1"));
		Click("Btn_Next");
		Click("Btn_Next");
		Assert.Equal(1, StaticVariables.carNumber);
		Click("Btn_Play");
		Assert.Equal("Level01", Application.loadedLevelName);
		Assert.True(StaticVariables.carChosen);
		Assert.Equal("Car2", Scenes.PlayerCar().name);
		Assert.Null(Find("Car1"));
	}

	[Fact]
	public void AFreshPlayerHasOnlyTheFirstCar()
	{
		// With nothing saved, Next stays on Car1, the only car open.
		Load("CarSelection");
		Click("Btn_Next");
		Assert.Equal("Car1", StaticVariables.carSelected);
		Assert.NotNull(Find("Car1"));
	}

	[Fact]
	public void TheTierSwitchesWithThePlaneAndRefreshesTheLocks()
	{
		// With 3 levels unlocked, after 1.5 s Highlight03 is at scale 0 and height 0.56 and
		// Highlight02 at scale 0.08; Lock03 is gone and Lock04 is shown. The first tier has no
		// previous button.
		PlayerPrefs.SetInt(GameEnumCars.UnlockedLevels, 3);
		StaticVariables.modeSelected = "Beginner";
		Load("LevelSelection");
		Host.Run(1.5f);
		Assert.Equal(0, Find("Highlight03").transform.localScale.x, 3);
		Assert.Equal(0.56f, Find("Highlight03").transform.position.y, 3);
		Assert.Equal(0.08f, Find("Highlight02").transform.localScale.x, 3);
		Assert.Null(Find("Lock03"));
		Assert.NotNull(Find("Lock04"));
		Assert.Null(Find("Btn_PrevMode"));

		// Unlocks are raised to 7 before the tier changes, so the locks drawn for Advance are open
		// up to level 7.
		PlayerPrefs.SetInt(GameEnumCars.UnlockedLevels, 7);
		// Two clicks 0.1 s apart move just one tier, to Advance; after 3.1 s the plane stands at x
		// 5.3076, and Beginner's Lvl05 and Btn_Back are gone.
		Click("Btn_NextMode", 0.1f);
		Click("Btn_NextMode", 3.1f);
		Assert.Equal("Advance", StaticVariables.modeSelected);
		Assert.Null(Find("Lvl05"));
		Assert.Null(Find("Lock07"));
		Assert.NotNull(Find("Lock08"));
		Assert.Null(Find("Btn_Back"));
		Assert.Equal(5.3076f, Find("Plane").transform.position.x, 3);

		// After 1.6 s, Prev Mode brings back Beginner with its Lvl01 and the back button.
		Click("Btn_PrevMode", 1.6f);
		Assert.Equal("Beginner", StaticVariables.modeSelected);
		Assert.NotNull(Find("Lvl01"));
		Assert.NotNull(Find("Btn_Back"));
	}

	[Fact]
	public void TheLastTierHidesTheNextButton()
	{
		// Extreme is the last tier and has no Next Mode button until Prev Mode steps back to
		// Advance.
		StaticVariables.modeSelected = "Extreme";
		Load("LevelSelection");
		Assert.Null(Find("Btn_NextMode"));
		Assert.NotNull(Find("Lvl15"));
		Click("Btn_PrevMode", 1.6f);
		Assert.Equal("Advance", StaticVariables.modeSelected);
		Assert.NotNull(Find("Btn_NextMode"));
	}

	[Fact]
	public void TheStoreSlidesInAndAnUnpaidPurchaseFailsAndAsksTheInventoryAgain()
	{
		Load("Intro");
		// Subscribed after Intro has loaded, so only queries made later are counted.
		int queries = 0;
		GoogleIABManager.queryInventorySucceededEvent += (purchases, skus) => queries++;
		// After 1.5 s the store panel stands at x 0.39 and Btn_BuyCars at z 1. Buying cars that
		// are not owned asks for the inventory once, unlocks no cars and leaves the button.
		Click("Btn_Store", 1.5f);
		Assert.Equal(0.39f, Find("Buy Cars Panel").transform.position.x, 3);
		Assert.Equal(1, Find("Btn_BuyCars").transform.position.z, 3);
		Click("Btn_BuyCars");
		Assert.Equal(1, queries);
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnumCars.UnlockedCars));
		Assert.NotNull(Find("Btn_BuyCars"));
	}

	[Fact]
	public void AnOwnedItemUnlocksAndHidesItsButton()
	{
		Load("Intro");
		Click("Btn_Store", 1.5f);
		// Once the unlock-all-levels item is owned, its click sets 15 unlocked levels and hides
		// only its own button.
		GoogleIAB.own("com.integer.rooftopcarparking.unlockalllevels");
		Click("Btn_BuyLevels");
		Assert.Equal(15, PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels));
		Assert.Null(Find("Btn_BuyLevels"));
		Assert.NotNull(Find("Btn_BuyCars"));
	}

	[Fact]
	public void TheTitleHidesTheButtonsOfOwnedItems()
	{
		// Owning no-ads saves NoAdsDone as "true" on load and hides its button; 5 saved cars hide
		// Btn_BuyCars, while the levels, not unlocked, keep Btn_BuyLevels.
		GoogleIAB.own("com.integer.rooftopcarparking.noads");
		PlayerPrefs.SetInt(GameEnumCars.UnlockedCars, 5);
		Load("Intro");
		Assert.Equal("true", PlayerPrefs.GetString(gameConfigs.NoAdsDone));
		Assert.Null(Find("Btn_BuyNoAds"));
		Assert.Null(Find("Btn_BuyCars"));
		Assert.NotNull(Find("Btn_BuyLevels"));
	}

	[Fact]
	public void SettingsSlideInAndTheSoundButtonTurnsTheSoundOffAndOn()
	{
		Load("Intro");
		// Settings move the sound button to (0.41, 0.22) in 1.5 s; each click flips the listener
		// volume between 0 and 1 and swaps the texture between Sound Off and Sound On.
		Click("Btn_Setting", 1.5f);
		Assert.Equal(0.41f, Find("Btn_Sound").transform.position.x, 3);
		Assert.Equal(0.22f, Find("Btn_Sound").transform.position.y, 3);
		Click("Btn_Sound");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("Sound Off", Find("Btn_Sound").guiTexture.texture.name);
		Click("Btn_Sound");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("Sound On", Find("Btn_Sound").guiTexture.texture.name);
	}

	[Fact]
	public void ThePromoCodePromptUnlocksNothing()
	{
		Load("Intro");
		Click("Btn_Setting", 1.5f);
		// The promo button only prints its prompt, and both unlock counts stay 0.
		string output = Output(() => Click("Btn_PromoCode"));
		Assert.Contains("Enter Promo Code to unlock all Cars and Levels", output);
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels));
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnumCars.UnlockedCars));
	}

	[Fact]
	public void TheWinScreenSharesAndOpensMoreGames()
	{
		Load("LevelWin");
		// After 2 s on the win screen, each share button prints its network and the share text,
		// and More Games prints that it opens.
		Host.Run(2);
		string output = Output(() =>
		{
			foreach (string button in new[] { "Btn_fb", "Btn_fbmsg", "Btn_Twt", "Btn_Whatsapp", "Btn_MoreGames" }) Click(button);
		});
		Assert.Contains("Sharing on Facebook", output);
		Assert.Contains("Sharing on Messenger: I am Playing this game http://share.example/rtcp/fm/", output);
		Assert.Contains("Sharing on Twitter: I am Playing this game http://share.example/rtcp/tw/", output);
		Assert.Contains("Sharing on WhatsApp: I am Playing this game http://share.example/rtcp/wa/", output);
		Assert.Contains("Opening more games", output);
	}

	[Fact]
	public void TheMenuShowsItsAdUntilTheAdsAreBoughtOff()
	{
		// Intro shows the menu ad until NoAdsDone is "true", and then logs that no ad is shown.
		Assert.Contains("Ad shown on MENU_page", Output(() => Load("Intro")));
		PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
		string output = Output(() => Load("Intro"));
		Assert.DoesNotContain("Ad shown", output);
		Assert.Contains("No ad on MENU_page", output);
	}
}
