/*
 * Turns taps on named GUI elements into scene changes, car and menu actions, social shares and
 * in-app purchases, and mirrors what the player owns into PlayerPrefs. Update hit-tests each
 * left-button release and hands the element's name to the static CheckGUIClick, whose switch holds
 * one case per button. Start registers billing event handlers and asks for the inventory; purchase
 * and inventory results write the unlock prefs. checkLocks then hides the store buttons whose
 * unlock is already recorded. Every scene change stores its target in LoadingGame.levelNameLoad
 * and then loads the LoadingGame scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class ClickEventManager : MonoBehaviour {

	private bool mgamesclicked;
	private bool onTimeclick;
	static Dictionary<string, int> clickCounts;

	// Use this for initialization
	void Start () {
		StaticVariables.levelChosen     = false;

		// Saved prefs hide already-bought buttons at once, before any billing result arrives.
		checkLocks ();

		string key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";

		GoogleIAB.init(key);
		
		// The handlers are subscribed before queryInventory runs so that its result reaches
		// queryInventorySucceededEvent.
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;

		onTimeclick = false;
		string[] skus = new string[] { "com.integer.rooftopcarparking.noads",
			                           "com.integer.rooftopcarparking.unlockallcars",
		                        "com.integer.rooftopcarparking.unlockalllevels" };
		// The inventory result restores owned products into PlayerPrefs, e.g. after a reinstall
		// has cleared them.
		GoogleIAB.queryInventory( skus );

	}

	// Hands the name of the GUI element released over to CheckGUIClick.
	void Update () {
		if (Input.GetMouseButtonUp (0)) {
			// HitTest returns the GUIElement under the pointer, or null over empty space; null is
			// passed on and ignored by CheckGUIClick.
			GUIElement clicked = Camera.main.GetComponent<GUILayer> ().HitTest (Input.mousePosition);
			CheckGUIClick (clicked != null ? clicked.name : null);
		}
	}

	/// <summary>
	/// Only acts in the Intro scene. The thresholds match what the purchase handlers write:
	/// UnlockedCars 3 keeps Btn_BuyCars visible, and 5 hides it. A missing key reads as 0 or an
	/// empty string, so the buttons stay shown.
	/// </summary>
	void checkLocks(){
		if (Application.loadedLevelName == "Intro") {
			print("store Checking...............");

						if (PlayerPrefs.GetString(gameConfigs.NoAdsDone) == "true") {
								GameObject.Find ("Btn_BuyNoAds").gameObject.SetActive (false);

						} 

						if (PlayerPrefs.GetInt (GameEnumCars.UnlockedCars) >= 5) {
								GameObject.Find ("Btn_BuyCars").gameObject.SetActive (false);
						}

						if (PlayerPrefs.GetInt (GameEnumCars.UnlockedLevels) >= 15) {
								GameObject.Find ("Btn_BuyLevels").gameObject.SetActive (false);
						} 
				} else {
			print("store is not checking.............");
				}
		

	}

	/// <summary>
	/// Records the bought product in PlayerPrefs and hides its button; the three ids are tested
	/// separately, each with its own if.
	/// </summary>
	void  purchaseSucceededEvent( GooglePurchase purchase)
	{

		onTimeclick = false;

		if (purchase.productId == "com.integer.rooftopcarparking.noads") {
						PlayerPrefs.SetString (gameConfigs.NoAdsDone, "true");
				GameObject.Find ("Btn_BuyNoAds").gameObject.SetActive (false);
				}

		if (purchase.productId == "com.integer.rooftopcarparking.unlockallcars") {
			// Writes the same value checkLocks tests for, so the button stays hidden after a
			// restart.
			PlayerPrefs.SetInt (GameEnumCars.UnlockedCars, 5);
						GameObject.Find ("Btn_BuyCars").gameObject.SetActive (false);
				}

		if (purchase.productId == "com.integer.rooftopcarparking.unlockalllevels") {
			// 15 is the value every Lvl case compares against, so it opens Lvl01 through Lvl15.
			PlayerPrefs.SetInt (GameEnumCars.UnlockedLevels, 15);
				   GameObject.Find ("Btn_BuyLevels").gameObject.SetActive (false);
				}
	checkLocks ();
	}


	/// <summary>
	/// A failed purchase triggers a fresh inventory query, so a product the account already owns is
	/// still written through queryInventorySucceededEvent.
	/// </summary>
	void purchaseFailedEvent( string error, int errorcode )
	{

		onTimeclick = false;
		string[] skus = new string[] { "com.integer.rooftopcarparking.noads",
			"com.integer.rooftopcarparking.unlockallcars",
			"com.integer.rooftopcarparking.unlockalllevels" };
		GoogleIAB.queryInventory( skus );
	}


	void queryInventoryFailedEvent( string error )
	{

	}


	/// <summary>
	/// Runs for the query made in Start and for each one made after a failed purchase, saving every
	/// owned product found in purchases.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );

		foreach (GooglePurchase googlePurchase in purchases) {

			// Only the pref is written here. Btn_BuyNoAds is hidden by the checkLocks call at the
			// end, and only in the Intro scene.
			if (googlePurchase.productId == "com.integer.rooftopcarparking.noads") {
				PlayerPrefs.SetString (gameConfigs.NoAdsDone, "true");
			
				}
			
			if (googlePurchase.productId == "com.integer.rooftopcarparking.unlockallcars") {
				PlayerPrefs.SetInt (GameEnumCars.UnlockedCars, 5);
				GameObject.Find ("Btn_BuyCars").gameObject.SetActive (false);
				}
			
			if (googlePurchase.productId == "com.integer.rooftopcarparking.unlockalllevels") {
				PlayerPrefs.SetInt (GameEnumCars.UnlockedLevels, 15);
				
				GameObject.Find ("Btn_BuyLevels").gameObject.SetActive (false);
				}
			
			}

		// Re-applies the button hiding from the prefs just written.
		checkLocks ();
	}


	/// <summary>
	/// Static, so any script can forward a button name. A name that matches no case is logged and
	/// otherwise ignored.
	/// </summary>
	public static void CheckGUIClick(string clickedGUI)
	{
		if (clickedGUI == null) return;

		Debug.Log (clickedGUI);	
		switch (clickedGUI)
		{	

		case "Btn_PromoCode":
				print("Enter PromoCode");
			gameConfigs.mee.usePromoCode("Enter Promo Code to unlock all Cars and Levels, worth $5.99","PROMO_CODE_PLACEHOLDER");
			print("Prmocode");

			break;

		// Time scale is reset to 1 before leaving, so the next scene does not inherit a changed
		// game speed.
		case "Btn_Home":
				Time.timeScale=1;
				LoadingGame.levelNameLoad="Intro";
				Application.LoadLevel("LoadingGame");
		
		break;
		
		case "Btn_Retry":
				Time.timeScale=1;
				// Retry reloads the level that is currently being played, through the loading
				// scene.
				LoadingGame.levelNameLoad=StaticVariables.currentLevelName;
				Application.LoadLevel("LoadingGame");
		break;

				
		case "Btn_Next":
			// The flag is set before the car changes; Btn_Prev does the same.
			StaticVariables.tappedNextCar=true;
			CarSelection.CarChoice.CarNext();

		break;



		case "Btn_Prev":
			StaticVariables.tappedNextCar=true;

			CarSelection.CarChoice.CarPrev();

		break;

		case "Btn_MoreGames":

			print("More Games Pressed");
			gameConfigs.moreGames();

		break;
		


		case "Btn_Setting":
			// Settings and Store only switch pages on the IntroManager instance and load no scene.
			IntroManager.introManagerScript.SettingsPage();

		break;

		case "Btn_Store":
			
			IntroManager.introManagerScript.StorePage();
			
			break;
				
		case "Btn_Play":

				// Play depends on the scene. In Intro it sets the mode and opens LevelSelection.
				// In CarSelection it marks the car as chosen and loads the level picked earlier.
				// Elsewhere it does nothing.
				if(Application.loadedLevelName=="Intro"){
					StaticVariables.modeSelected="Beginner";
					LoadingGame.levelNameLoad="LevelSelection";
				Application.LoadLevel("LoadingGame");

				}else if(Application.loadedLevelName=="CarSelection"){
					StaticVariables.carChosen=true;
					LoadingGame.levelNameLoad=StaticVariables.levelSelected;
				Application.LoadLevel("LoadingGame");
				}


		break;

		case "Btn_Back":

				// Back steps one screen: CarSelection goes to LevelSelection, and LevelSelection
				// goes to Intro.
				if(Application.loadedLevelName=="CarSelection"){
					
					LoadingGame.levelNameLoad="LevelSelection";
				Application.LoadLevel("LoadingGame");

				}else if(Application.loadedLevelName=="LevelSelection"){
					
					LoadingGame.levelNameLoad="Intro";
				Application.LoadLevel("LoadingGame");
				}


		break;
		
		

		case "Btn_NextLevel":
				
		
				// Levels 1–14 return to LevelSelection. Level 15 sets gameComplete and shows
				// LevelWin instead.
				if(StaticVariables.currentLevel<15){
					StaticVariables.gameComplete=false;
					LoadingGame.levelNameLoad="LevelSelection";
					Application.LoadLevel("LoadingGame");

				}else{
					StaticVariables.gameComplete=true;
					LoadingGame.levelNameLoad="LevelWin";
					Application.LoadLevel("LoadingGame");
									}

				
		break;	

		case "Btn_NextLevelFail":
							
			LoadingGame.levelNameLoad="LevelSelection";
			Application.LoadLevel("LoadingGame");
							
					
							
			break;	

		case "Btn_GHome":
							Time.timeScale=1;
				LoadingGame.levelNameLoad="Intro";
				Application.LoadLevel("LoadingGame");
		
		break;	
////////////////////////////// Level Selections /////////////////////////////////

			case "Lvl01":
				// Level 1 has no unlock check and is always selectable. It stores the level name,
				// which Btn_Play later loads from CarSelection.
				StaticVariables.levelSelected="Level01";
				StaticVariables.levelChosen=true;
				LoadingGame.levelNameLoad="CarSelection";
				Application.LoadLevel("LoadingGame");
		break;
		case "Lvl02":
				// LevelN opens only when UnlockedLevels is at least N. With 3 stored, Lvl01–Lvl03
				// open and Lvl04 does nothing.
				if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)>=2){
					StaticVariables.levelSelected="Level02";
					StaticVariables.levelChosen=true;
					LoadingGame.levelNameLoad="CarSelection";
					Application.LoadLevel("LoadingGame");
				}
				break;
		case "Lvl03":
				if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)>=3){
					StaticVariables.levelSelected="Level03";
					StaticVariables.levelChosen=true;
					LoadingGame.levelNameLoad="CarSelection";
					Application.LoadLevel("LoadingGame");
				}
				break;
		case "Lvl04":
				if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)>=4){
					StaticVariables.levelSelected="Level04";
					StaticVariables.levelChosen=true;
					LoadingGame.levelNameLoad="CarSelection";
					Application.LoadLevel("LoadingGame");
				}
				break;
		case "Lvl05":
				if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)>=5){
					StaticVariables.levelSelected="Level05";
					StaticVariables.levelChosen=true;
					LoadingGame.levelNameLoad="CarSelection";
					Application.LoadLevel("LoadingGame");
				}
				break;
		case "Lvl06":
				if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)>=6){
					StaticVariables.levelSelected="Level06";
					StaticVariables.levelChosen=true;
					LoadingGame.levelNameLoad="CarSelection";
					Application.LoadLevel("LoadingGame");
				}
				break;
		case "Lvl07":
				if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)>=7){
					StaticVariables.levelSelected="Level07";
					StaticVariables.levelChosen=true;
					LoadingGame.levelNameLoad="CarSelection";
					Application.LoadLevel("LoadingGame");
				}
				break;
		case "Lvl08":
				if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)>=8){
					StaticVariables.levelSelected="Level08";
					StaticVariables.levelChosen=true;
					LoadingGame.levelNameLoad="CarSelection";
					Application.LoadLevel("LoadingGame");
				}
				break;
		case "Lvl09":
				if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)>=9){
					StaticVariables.levelSelected="Level09";
					StaticVariables.levelChosen=true;
					LoadingGame.levelNameLoad="CarSelection";
					Application.LoadLevel("LoadingGame");
				}
				break;
		case "Lvl10":
				if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)>=10){
					StaticVariables.levelSelected="Level10";
					StaticVariables.levelChosen=true;
					LoadingGame.levelNameLoad="CarSelection";
					Application.LoadLevel("LoadingGame");
				}
				break;
		case "Lvl11":
				if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)>=11){
					StaticVariables.levelSelected="Level11";
					StaticVariables.levelChosen=true;
					LoadingGame.levelNameLoad="CarSelection";
					Application.LoadLevel("LoadingGame");
				}
				break;
		case "Lvl12":
				if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)>=12){
					StaticVariables.levelSelected="Level12";
					StaticVariables.levelChosen=true;
					LoadingGame.levelNameLoad="CarSelection";
					Application.LoadLevel("LoadingGame");
				}
				break;
		case "Lvl13":
				if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)>=13){
					StaticVariables.levelSelected="Level13";
					StaticVariables.levelChosen=true;
					LoadingGame.levelNameLoad="CarSelection";
					Application.LoadLevel("LoadingGame");
				}
				break;
		case "Lvl14":
				if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)>=14){
					StaticVariables.levelSelected="Level14";
					StaticVariables.levelChosen=true;
					LoadingGame.levelNameLoad="CarSelection";
					Application.LoadLevel("LoadingGame");
				}
				break;
		case "Lvl15":
				if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)>=15){
					StaticVariables.levelSelected="Level15";
					StaticVariables.levelChosen=true;
					LoadingGame.levelNameLoad="CarSelection";
					Application.LoadLevel("LoadingGame");
				}
				break;


/////////////////////////////// Level Seclections //////////////////


////////////////////////////////// Social Media ///////////////////////
			case "Btn_fb":
				print("Btn_fb pressed");
				// Each share case passes a fixed message to a sharing helper.
				GameConfigs2015.shareNew();
				break;
			case "Btn_fbmsg":
			print("Btn_fbmsg pressed");
			gameConfigs.mee.shareFBMessenger("I am Playing this game http://share.example/rtcp/fm/");
			break;
			case "Btn_Twt":
			print("Btn_Twt pressed");
			gameConfigs.mee.shareTwitter("I am Playing this game http://share.example/rtcp/tw/");
			break;
			case "Btn_Whatsapp":
			print("Btn_Whatsapp pressed");
			gameConfigs.mee.shareWhatsapp("I am Playing this game http://share.example/rtcp/wa/");
			break;

////////////////////////// Purchasing/////////////////////////////////

		case "Btn_BuyNoAds":
				print("NoAds");
			// Only starts the purchase. The outcome comes back through purchaseSucceededEvent or
			// purchaseFailedEvent.
			GoogleIAB.purchaseProduct("com.integer.rooftopcarparking.noads", "payload that gets stored and returned");
			break;
			case "Btn_BuyCars":
				print("Bought Cars");
			GoogleIAB.purchaseProduct("com.integer.rooftopcarparking.unlockallcars", "payload that gets stored and returned");
			break;
			case "Btn_BuyLevels":
				print("Bought Levels");
			GoogleIAB.purchaseProduct("com.integer.rooftopcarparking.unlockalllevels", "payload that gets stored and returned");
			break;



				
		}
			

	}

}
