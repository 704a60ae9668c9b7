/*
 * Animates the settings screen in once when the object starts: four buttons and the title slide to
 * fixed screen positions while the panel fades to half alpha, and nothing is done per frame after
 * that.
 */
using UnityEngine;

public class SettingsPage : MonoBehaviour {

	public GUITexture Btn_Home;
	public GUITexture Btn_MoreGames;
	public GUITexture Btn_Sound;
	public GUITexture settings_Panel;
	public GUITexture settingsTitle;
	public GUITexture Btn_PromoCode;


	// Use this for initialization
	void Start () 
	{
		// The four bottom buttons sit 0.11 apart in x at y 0.22 (Home 0.30, Sound 0.41, MoreGames
		// 0.52, PromoCode 0.63), and their delays rise with x, so they arrive left to right.
		iTween.MoveTo(Btn_Home.gameObject,iTween.Hash(
									"x",0.30,
									"y",0.22,
									"delay",0.1,
									"time",0.5,
									"easetype",iTween.EaseType.easeInOutSine));

		iTween.MoveTo(Btn_MoreGames.gameObject,iTween.Hash(
									"x",0.52,
									"y",0.22,
									"delay",0.3,
									"time",0.5,
									"easetype",iTween.EaseType.easeInOutSine));

		iTween.MoveTo(Btn_Sound.gameObject,iTween.Hash(
									"x",0.41,
									"y",0.22,
									"delay",0.20,
									"time",0.5,
									"easetype",iTween.EaseType.easeInOutSine));

		iTween.MoveTo(settingsTitle.gameObject,iTween.Hash(
			"x",0.395,
			"y",0.805,
			"delay",0.1,
			"time",1,
			"easetype",iTween.EaseType.easeInOutSine));

		iTween.FadeTo(settings_Panel.gameObject,iTween.Hash(
			"alpha",0.5,
			"delay",0,
			"time",1,
			"easetype",iTween.EaseType.easeInOutSine));

		iTween.MoveTo(Btn_PromoCode.gameObject,iTween.Hash(
			"x",0.63,
			"y",0.22,
			"delay",0.4,
			"time",0.5,
			"easetype",iTween.EaseType.easeInOutSine));

	}

	
	// Update is called once per frame
	void Update () {
	
	}
}
