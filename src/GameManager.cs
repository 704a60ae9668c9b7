using UnityEngine;

/// <summary>
/// One in each level scene: shows the car picked on CarSelection, counts the crash damage and fails or
/// wins the level.
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager gameManager;
	public AudioClip vlcSound;
	public GameObject[] cars;
	public GameObject levelFailPage;
	bool levelFailed;

	void Awake () {
		gameManager=this;
	}

	// Use this for initialization
	void Start () {
		StaticVariables.currentLevelName=Application.loadedLevelName;
		StaticVariables.currentLevel=int.Parse(Application.loadedLevelName.Substring("Level".Length));
		StaticVariables._carDamage=0;
		StaticVariables.gameComplete=false;
		levelFailPage.SetActive(false);
		for(int i=0;i<cars.Length;i++){
			cars[i].SetActive(i==StaticVariables.carNumber);
		}
	}

	/// <summary>
	/// Each crash takes the damage to the next of DamageSlider's steps, 30, 60 and 100; an explosion, or
	/// a crash once toppled, takes it to 100 at once, which fails the level.
	/// </summary>
	public void Crash(bool explosionDamage){
		if(levelFailed) return;
		if(explosionDamage || StaticVariables._toppled || StaticVariables._carDamage>=60){
			StaticVariables._carDamage=100;
		}else{
			StaticVariables._carDamage+=30;
		}
		if(DamageSlider._damageDisplay!=null){
			DamageSlider._damageDisplay.DamageReport();
		}
		if(StaticVariables._carDamage==100){
			levelFailed=true;
			levelFailPage.SetActive(true);
		}
	}

	public void LevelWin(){
		if(levelFailed) return;
		StaticVariables.levelTime=TimerControl.missionTimer;
		LoadingGame.levelNameLoad="LevelWin";
		Application.LoadLevel("LoadingGame");
	}
}
