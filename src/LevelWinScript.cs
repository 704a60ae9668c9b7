/*
 * Runs once when the level-win screen loads: it saves unlock progress, turns the finish time into
 * a level score, adds that score to the saved total and animates the result screen. LocksCheck
 * runs first, so PlayerPrefs already holds the new unlocks before anything is shown. The score
 * picked in Start decides how many stars scale in, and a coroutine per star turns its effect on
 * after a delay. If StaticVariables.gameComplete is set, the level page is hidden and the game-win
 * page animates instead. In both cases levelCompleteAdd is invoked 1.1 s later.
 */
using UnityEngine;
using System.Collections;

public class LevelWinScript : MonoBehaviour {
	public GUITexture  Btn_Home;
	public GUITexture  Btn_Retry;
	public GUITexture  Btn_NextLevel;
	public GUITexture  Btn_MoreGames;
	public GUITexture  Btn_fb;
	public GUITexture  Btn_fbMsg;
	public GUITexture  Btn_WhatApp;
	public GUITexture  Btn_twt;
	
	public GameObject Star1;
	public GameObject Star2;
	public GameObject Star3;
	
	public int score;
	public GUIText levelScore;
	public GUIText totalScore;
	
	public GUITexture levelWinPanel;
	public GUITexture scorePanel;
	public GUITexture welDone;
	public GameObject ss1_1;
	
	
	public GameObject GStart1;
	public GameObject GStart2;
	public GameObject GStart3;
	public GUITexture  Btn_GHome;
	
	public bool enterGameWin;
	
	public GameObject levelWinPage;
	public GameObject gameWinPage;
	
	public static int unlockedLevel;
	
	//Time based Star Animation
	
	public GameObject Star1Effect;
	public GameObject Star2Effect;
	public GameObject Star3Effect;
	
	public GameObject _starBack1;
	public GameObject _starBack2;
	public GameObject _starBack3;
	
	/// <summary>
	/// Awake runs before Start, so the effects are already hidden when the Star*Ani coroutines are
	/// started and can switch them on one at a time.
	/// </summary>
	void Awake()
	{
		Star1Effect.gameObject.SetActive(false);
		Star2Effect.gameObject.SetActive(false);
		Star3Effect.gameObject.SetActive(false);
	}

	// Use this for initialization
	void Start () {
		LocksCheck();
		enterGameWin = false;
		
		//time based star level
		if(StaticVariables.levelTime <= 45)
		{
			StaticVariables.levelScore = 500;	
		}
		else if (StaticVariables.levelTime > 45 && StaticVariables.levelTime <= 120)
		{
			StaticVariables.levelScore = 350;	
		}
		else
		{
			StaticVariables.levelScore = 200;
		}
		
		
	
		// This reads, adds and writes back the saved total. GetInt returns 0 for a missing key, so
		// on the first win the total becomes the level score.
		PlayerPrefs.SetInt(GameEnumCars.totalScore, PlayerPrefs.GetInt(GameEnumCars.totalScore) + StaticVariables.levelScore);
		
		// Score labels and stars are shown only while the game is not complete. The saved total
		// above is updated either way.
		if(!StaticVariables.gameComplete)
		{
			gameWinPage.gameObject.SetActive(false);
			
		// Integer division sets the font size from the screen width; a screen 1280 px wide gives
		// 42.
		levelScore.fontSize = Screen.width/30;
		totalScore.fontSize =Screen.width/30;
		
		levelScore.text = StaticVariables.levelScore.ToString();
		totalScore.text = PlayerPrefs.GetInt(GameEnumCars.totalScore).ToString();

			
		// GUITexture positions are fractions of the screen from 0 to 1, so these x and y values
		// are screen fractions. Delays of 0.4 to 0.7 s bring the four social buttons in one after
		// another.
		iTween.MoveTo(Btn_Home.gameObject, iTween.Hash("x",0.135, "y",0.65, "delay",0.3, "time", 1f, "easetype",iTween.EaseType.easeInOutQuint));
		iTween.MoveTo(Btn_Retry.gameObject, iTween.Hash("x",0.4, "y",0.28,"delay",0.3, "time", 1f, "easetype",iTween.EaseType.easeInOutQuint));
		iTween.MoveTo(Btn_NextLevel.gameObject, iTween.Hash("x",0.525, "y",0.28,"delay",0.3, "time", 1f, "easetype",iTween.EaseType.easeInOutQuint));
		iTween.MoveTo(Btn_MoreGames.gameObject, iTween.Hash("x",0.78, "y",0.65, "delay",0.3, "time", 1f, "easetype",iTween.EaseType.easeInOutQuint));
		iTween.MoveTo(Btn_fb.gameObject, iTween.Hash("x",0.17, "y",0.225,"delay",0.4, "time", 1f, "easetype",iTween.EaseType.easeInOutQuint));
		iTween.MoveTo(Btn_fbMsg.gameObject, iTween.Hash("x",0.275, "y",0.225,"delay",0.5, "time", 1f, "easetype",iTween.EaseType.easeInOutQuint));
		iTween.MoveTo(Btn_WhatApp.gameObject, iTween.Hash("x",0.65, "y",0.225,"delay",0.6, "time", 1f, "easetype",iTween.EaseType.easeInOutQuint));
		iTween.MoveTo(Btn_twt.gameObject, iTween.Hash("x",0.75, "y",0.225,"delay",0.7, "time", 1f, "easetype",iTween.EaseType.easeInOutQuint));
		
		iTween.MoveTo(welDone.gameObject, iTween.Hash("x",0.395, "y",0.805,"delay",0.1, "time", 1f, "easetype",iTween.EaseType.easeInOutSine));
		
		iTween.ScaleTo(levelWinPanel.gameObject, iTween.Hash("x",0, "y",0,"z",1,"delay",0, "time", 1f, "easetype",iTween.EaseType.easeInOutSine));
		
		
		
		// For GUITexture and GUIText, z sets only the draw order, so the labels at z 1 are drawn
		// over the panel at z 0.
		iTween.MoveTo(scorePanel.gameObject, iTween.Hash("z",0,"delay",0, "time", 1f, "easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(levelScore.gameObject, iTween.Hash("z",1,"delay",0.2f, "time", 1f, "easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(totalScore.gameObject, iTween.Hash("z",1,"delay",0.2f, "time", 1f, "easetype",iTween.EaseType.easeInOutSine));
		
		
		iTween.ScaleTo(_starBack1.gameObject, iTween.Hash("x",1.5f,"y",1.5f,"z",1,"delay",0.5f, "time", 0.5f, "easetype",iTween.EaseType.linear));
		iTween.ScaleTo(_starBack2.gameObject, iTween.Hash("x",1.5f,"y",1.5f,"z",1,"delay",0.5f, "time", 0.5f, "easetype",iTween.EaseType.linear));
		iTween.ScaleTo(_starBack3.gameObject, iTween.Hash("x",1.5f,"y",1.5f,"z",1,"delay",0.5f, "time", 0.5f, "easetype",iTween.EaseType.linear));
		
		
		
			// Each star starts scaling 0.5 s after the one before it, at 0.5, 1 and 1.5 s. Its
			// effect switches on 0.5 s after its own scaling starts, at 1, 1.5 and 2 s.
			if(StaticVariables.levelScore ==200)
			{
				iTween.ScaleTo(Star1.gameObject, iTween.Hash("x",1.4,"y",1.4,"delay",0.5, "time", 1.5f, "easetype",iTween.EaseType.easeInOutElastic));
				StartCoroutine(Star1Ani(1));
				
			}
			else if(StaticVariables.levelScore == 350)
			{
				iTween.ScaleTo(Star1.gameObject, iTween.Hash("x",1.4,"y",1.4,"delay",0.5, "time", 1.5f, "easetype",iTween.EaseType.easeInOutElastic));
				iTween.ScaleTo(Star2.gameObject, iTween.Hash("x",1.4,"y",1.4,"delay",1, "time", 1.5f, "easetype",iTween.EaseType.easeInOutElastic));
				StartCoroutine(Star1Ani(1));
				StartCoroutine(Star2Ani(1.5f));
			}
			else if(StaticVariables.levelScore == 500)
			{
				iTween.ScaleTo(Star1.gameObject, iTween.Hash("x",1.4,"y",1.4, "delay",0.5,"time", 1.5f, "easetype",iTween.EaseType.easeInOutElastic));
				iTween.ScaleTo(Star2.gameObject, iTween.Hash("x",1.4,"y",1.4,"delay",1, "time", 1.5f, "easetype",iTween.EaseType.easeInOutElastic));
				iTween.ScaleTo(Star3.gameObject, iTween.Hash("x",1.4,"y",1.4,"delay",1.5, "time", 1.5f, "easetype",iTween.EaseType.easeInOutElastic));
				StartCoroutine(Star1Ani(1));
				StartCoroutine(Star2Ani(1.5f));
				StartCoroutine(Star3Ani(2));
				
			}
		}
		
 //game win complete
		if(StaticVariables.gameComplete && !(enterGameWin))
	   {
		enterGameWin = true;
		levelWinPage.gameObject.SetActive(false);
		gameWinPage.gameObject.SetActive(true);
		   
			iTween.MoveTo(Btn_GHome.gameObject, iTween.Hash("x",0.135, "y",0.65,"delay",0, "time", 1f, "easetype",iTween.EaseType.easeInOutQuint));
			
		iTween.MoveTo(GStart1.gameObject, iTween.Hash("z",-3,"delay",0.2, "time", 1f, "easetype",iTween.EaseType.easeInOutQuint));
		iTween.MoveTo(GStart2.gameObject, iTween.Hash("z",-3,"delay",0.2, "time", 1f, "easetype",iTween.EaseType.easeInOutQuint));	
		iTween.MoveTo(GStart3.gameObject, iTween.Hash("z",-3,"delay",0.2, "time", 1f, "easetype",iTween.EaseType.easeInOutQuint));	
		}

		// Invoke finds the method by its string name, so renaming levelCompleteAdd means changing
		// this string too.
		Invoke ("levelCompleteAdd", 1.1f);
	}
	
	/// <summary>
	/// Sends the LEVELCOMPLETE_page id to runActions on the shared gameConfigs.mee instance.
	/// </summary>
	void levelCompleteAdd()
	{
		gameConfigs.mee.runActions (gameConfigs.LEVELCOMPLETE_page);
	}

	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// The next level number is saved only if it is higher than the stored value, so replaying an
	/// earlier level never lowers progress. For example, winning level 4 saves 5 when the stored
	/// value is 3. Cars then follow the unlocked level: 3–5 gives 2 cars, 6–8 gives 3, 9–11 gives
	/// 4, and 12 or more gives 5. Below 3, UnlockedCars is left unchanged.
	/// </summary>
	void LocksCheck()
	{
		unlockedLevel = StaticVariables.currentLevel;
		unlockedLevel++;
		if(unlockedLevel > PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels))
		{
		PlayerPrefs.SetInt(GameEnumCars.UnlockedLevels, unlockedLevel);
		}
		
		if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels) >= 3 && PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels) < 6)
		{
			PlayerPrefs.SetInt(GameEnumCars.UnlockedCars, 2);
		}
		else if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels) >= 6 && PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels) < 9)
		{
			PlayerPrefs.SetInt(GameEnumCars.UnlockedCars, 3);
		}
		else if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels) >= 9 && PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels) < 12)
		{
			PlayerPrefs.SetInt(GameEnumCars.UnlockedCars, 4);
		}
		else if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels) >= 12)
		{
			PlayerPrefs.SetInt(GameEnumCars.UnlockedCars, 5);
		}
		
			
	}
	
	
	/// <summary>
	/// Each coroutine waits the given number of seconds, then switches on its star's effect object.
	/// </summary>
	IEnumerator Star1Ani(float s1) 
	{
    	yield return new WaitForSeconds (s1);
		Star1Effect.gameObject.SetActive(true);
	}
	
	IEnumerator Star2Ani(float s2) 
	{
    	yield return new WaitForSeconds (s2);
		Star2Effect.gameObject.SetActive(true);
	}
	
	IEnumerator Star3Ani(float s3) 
	{
    	yield return new WaitForSeconds (s3);
		Star3Effect.gameObject.SetActive(true);
	}

}
