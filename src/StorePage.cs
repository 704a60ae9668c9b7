/*
 * Animates the store screen in once when the object starts. The three offer panels slide in
 * together first, then the home and more-games buttons and the title follow, the three buy buttons
 * move in depth one after another, and the backing panel fades to half alpha.
 */
using UnityEngine;

public class StorePage : MonoBehaviour {


	public GUITexture Btn_Home;
	public GUITexture Btn_MoreGames;
	public GUITexture Btn_BuyNoAds;
	public GUITexture Btn_BuyCars;
	public GUITexture Btn_BuyLevels;
	public GUITexture noAdsPanel;
	public GUITexture buyCarsOanel;
	public GUITexture buyLevelsPanel;
	public GUITexture storePanel;
	public GUITexture storeTitle;








	// Use this for initialization
	void Start () 
	{
		iTween.MoveTo(Btn_Home.gameObject,iTween.Hash(
									"x",0.385,
									"y",0.22,
									"delay",0.1,
									"time",1,
									"easetype",iTween.EaseType.easeInOutSine));

		iTween.MoveTo(Btn_MoreGames.gameObject,iTween.Hash(
									"x",0.54,
									"y",0.22,
									"delay",0.2,
									"time",1,
									"easetype",iTween.EaseType.easeInOutSine));



		// The three panels start at once (delay 0) and finish within 0.5 s, ahead of every button
		// and the title, spaced about 0.26 apart in x at y 0.35.
		iTween.MoveTo(noAdsPanel.gameObject,iTween.Hash(
									"x",0.125,
									"y",0.35,
									"delay",0,
									"time",0.5,
									"easetype",iTween.EaseType.easeInOutSine));

		iTween.MoveTo(buyCarsOanel.gameObject,iTween.Hash(
									"x",0.39,
									"y",0.35,
									"delay",0,
									"time",0.5,
									"easetype",iTween.EaseType.easeInOutSine));

		iTween.MoveTo(buyLevelsPanel.gameObject,iTween.Hash(
									"x",0.65,
									"y",0.35,
									"delay",0,
									"time",0.5,
									"easetype",iTween.EaseType.easeInOutSine));

	
	
		
		// Only z is given, so each buy button keeps its x and y; delays of 0.1, 0.2 and 0.3 s
		// start them one after another.
		iTween.MoveTo(Btn_BuyNoAds.gameObject,iTween.Hash(
			"z",1,
			"delay",0.1,
			"time",1,
			"easetype",iTween.EaseType.easeInOutSine));

		iTween.MoveTo(Btn_BuyCars.gameObject,iTween.Hash(
			"z",1,
			"delay",0.2,
			"time",1,
			"easetype",iTween.EaseType.easeInOutSine));

		iTween.MoveTo(Btn_BuyLevels.gameObject,iTween.Hash(
			"z",1,
			"delay",0.3,
			"time",1,
			"easetype",iTween.EaseType.easeInOutSine));

		iTween.MoveTo(storeTitle.gameObject,iTween.Hash(
			"x",0.395,
			"y",0.805,
			"delay",0.1,
			"time",1,
			"easetype",iTween.EaseType.easeInOutSine));

		// Fading to alpha 0.5 over 1 s leaves the store panel half transparent rather than hidden.
		iTween.FadeTo(storePanel.gameObject,iTween.Hash(
			"alpha",0.5,
			"delay",0,
			"time",1,
			"easetype",iTween.EaseType.easeInOutSine));

	}

	
	// Update is called once per frame
	void Update () {
	
	}
}
