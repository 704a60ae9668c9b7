/*
 * Runs a mode-selection screen that shows one of three level panels, chosen by the shared
 * StaticVariables.modeSelected string, and animates the marker for the most recently unlocked
 * level. Start builds the first view from the saved UnlockedLevels count. Update watches for
 * releases on the next and previous mode buttons; these play a plane-and-cloud transition and
 * change modeSelected. The ModeChange coroutine then rebuilds the view through LevelChange. The
 * notChange flag blocks further clicks from the moment a switch starts until Changed runs.
 */
using UnityEngine;
using System.Collections;

public class LevelManager : MonoBehaviour {
	
	public GameObject beginner;
	public GameObject advance;
	public GameObject extreme;
	/// <summary>
	/// Indexed by unlocked count minus one, so it needs at least 15 entries: a count of 7 animates
	/// levelsCheck[6], and a count of 1 or less animates levelsCheck[0].
	/// </summary>
	public GUITexture[] levelsCheck;
	public float scaleValue;
	public GUITexture Btn_NextMode;
	public GUITexture Btn_PrevMode;
	public GameObject cloudEffect;
	/// <summary>
	/// Set true after the first MoveAdd so a marker is shifted at most once per scene; only Start
	/// clears it, so a marker already shifted is not moved again when LevelChange redraws a mode.
	/// </summary>
	public bool moved;
	public GUITexture Btn_Back;
	public Vector2 cloudEnd;
	public Vector2 cloudBegin;
	public GameObject planeFlight;
	/// <summary>
	/// Acts as the click lock: true means a mode switch may start, false means a transition is in
	/// progress.
	/// </summary>
	public bool notChange;
	public AudioClip _clickSound;
	
	/// <summary>
	/// Unlike LevelChange, Start hides Btn_PrevMode only in Beginner and Btn_NextMode only in
	/// Extreme; every other button state is left as it was when the scene loaded.
	/// </summary>
	void Start () {
		notChange=true;
		cloudBegin=new Vector2(-1.0f,0.0f);
		cloudEnd=new Vector2(1.0f,0.0f);
		
		// PlayerPrefs.GetInt returns 0 for a missing key, which the Beginner test below treats the
		// same as 1.
		print("Levels unlocked: "+PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels));
		// modeSelected must exactly equal one of the three literals below; any other value leaves
		// every panel in its scene state and animates nothing.
		StaticVariables.levelChosen=false;
		moved=false;
		if(StaticVariables.modeSelected=="Beginner"){
			Btn_Back.gameObject.SetActive(true);
			Btn_PrevMode.gameObject.SetActive(false);
			beginner.gameObject.SetActive(true);
			// The tests read one saved value and compare it with different numbers, so at most one
			// marker per mode matches; the panel shown must contain the level the count names, so
			// a count of 8 animates nothing while Beginner is shown.
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)<=1){
				// Shrinks the marker to zero width and height over one second after a 0.2 s delay,
				// while MoveAdd shifts it by an offset relative to where it is now.
				iTween.ScaleTo(levelsCheck[0].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					iTween.MoveAdd (levelsCheck[0].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1)); 
					moved=true;
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==2){
				iTween.ScaleTo(levelsCheck[1].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[1].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==3){
				iTween.ScaleTo(levelsCheck[2].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[2].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==4){
				iTween.ScaleTo(levelsCheck[3].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[3].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==5){
				iTween.ScaleTo(levelsCheck[4].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[4].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			
			advance.gameObject.SetActive(false);
			extreme.gameObject.SetActive(false);
		}
		else if(StaticVariables.modeSelected=="Advance"){
			Btn_Back.gameObject.SetActive(false);
			beginner.gameObject.SetActive(false);
			advance.gameObject.SetActive(true);
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==6){
				iTween.ScaleTo(levelsCheck[5].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[5].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==7){
				iTween.ScaleTo(levelsCheck[6].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[6].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==8){
				iTween.ScaleTo(levelsCheck[7].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[7].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==9){
				iTween.ScaleTo(levelsCheck[8].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[8].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==10){
				iTween.ScaleTo(levelsCheck[9].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[9].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			
			extreme.gameObject.SetActive(false);
		}
		else if(StaticVariables.modeSelected=="Extreme"){
			
			Btn_Back.gameObject.SetActive(false);
			Btn_NextMode.gameObject.SetActive(false);
			beginner.gameObject.SetActive(false);
			advance.gameObject.SetActive(false);
			extreme.gameObject.SetActive(true);
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==11){
				iTween.ScaleTo(levelsCheck[10].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[10].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==12){
				iTween.ScaleTo(levelsCheck[11].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[11].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==13){
				iTween.ScaleTo(levelsCheck[12].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[12].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==14){
				iTween.ScaleTo(levelsCheck[13].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[13].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==15){
				iTween.ScaleTo(levelsCheck[14].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[14].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
		}
	}
	
	/// <summary>
	/// Both button checks run on the same mouse release, but a successful Next click clears
	/// notChange first, which stops the Prev block from also starting a switch in that frame.
	/// </summary>
	void Update () {
		if(Input.GetMouseButtonUp(0)){
			// GetScreenRect and Input.mousePosition both use screen pixels from the bottom-left,
			// so Contains tests the release point against the button's on-screen area; the
			// activeInHierarchy test ignores hidden buttons.
			if(Btn_NextMode.GetScreenRect().Contains(Input.mousePosition) && Btn_NextMode.gameObject.activeInHierarchy){
				
				if(notChange){
					
					// The plane is reset to face forward at the upper left and flies to the lower
					// right over 3 s. The cloud sweeps from x -14 to 16 over the same 3 s with the
					// same easing, so both finish together.
					planeFlight.transform.rotation=Quaternion.Euler(0,0,0);
					planeFlight.transform.position=new Vector3(-5.945264f,4.597888f,-6f);
					cloudEffect.transform.position=new Vector3(-14f,0f,0);
					
					iTween.MoveTo(cloudEffect.gameObject, iTween.Hash("x",16,"delay",0,"time",3,"easetype",iTween.EaseType.easeInOutSine));
					
					iTween.MoveTo (planeFlight.gameObject, iTween.Hash("x",5.307596f,
						"y",-2.7f,
						"delay",0,"time",3,"easetype",iTween.EaseType.easeInOutSine));
					
					// The animation starts before this mode test, but modeSelected and notChange
					// change only from Beginner or Advance, so a click in any other mode just
					// replays the animation.
					if(StaticVariables.modeSelected=="Beginner"){
						notChange=false;
						StaticVariables.modeSelected="Advance";
						// The 1.6 s wait lets the panels swap while the plane is mid-flight;
						// adding the 1.5 s Invoke in ModeChange gives 3.1 s before clicks are
						// accepted, just after the 3 s flight ends.
						StartCoroutine(ModeChange(1.6f));
					}
					else if(StaticVariables.modeSelected=="Advance"){
						notChange=false;
						StaticVariables.modeSelected="Extreme";
						StartCoroutine(ModeChange(1.6f));
					}
				}
			}
		}
		if(Input.GetMouseButtonUp(0)){
			if(Btn_PrevMode.GetScreenRect().Contains(Input.mousePosition) && Btn_PrevMode.gameObject.activeInHierarchy){
				
				if(notChange){
					// The mirror of the Next transition: a 180-degree turn about Y points the
					// plane the other way, it starts at the upper right, and the cloud sweeps from
					// 16 back to -14.
					planeFlight.transform.rotation=Quaternion.Euler(0,180f,0);
					planeFlight.transform.position=new Vector3(5.957092f,4.597888f,-6f);
					cloudEffect.transform.position=new Vector3(16f,0f,0);
					
					iTween.MoveTo(cloudEffect.gameObject, iTween.Hash("x",-14,"delay",0,"time",3,"easetype",iTween.EaseType.easeInOutSine));
					
					iTween.MoveTo (planeFlight.gameObject, iTween.Hash("x",-5.54f,"y",-2.76f,"delay",0,"time",3,"easetype",iTween.EaseType.easeInOutSine));
					if(StaticVariables.modeSelected=="Advance"){
						notChange=false;
						StaticVariables.modeSelected="Beginner";
						// The Prev path waits 1.5 s instead of 1.6 s, so the lock lasts 3.0 s in
						// total.
						StartCoroutine(ModeChange(1.5f));
					}
					else if(StaticVariables.modeSelected=="Extreme"){
						notChange=false;
						StaticVariables.modeSelected="Advance";
						StartCoroutine(ModeChange(1.5f));
					}
				}
			}
		}
	}
	/// <summary>
	/// Rebuilds the view for the current modeSelected after a switch. It sets both mode buttons
	/// first: Next is shown unless the mode is Extreme, and Prev is shown unless the mode is
	/// Beginner. It then repeats Start's panel and marker logic.
	/// </summary>
	void LevelChange(){
		if(StaticVariables.modeSelected=="Extreme"){
			Btn_NextMode.gameObject.SetActive(false);
		}
		else{
			Btn_NextMode.gameObject.SetActive(true);
		}
		if(StaticVariables.modeSelected=="Beginner"){
			Btn_PrevMode.gameObject.SetActive(false);
		}
		else{
			Btn_PrevMode.gameObject.SetActive(true);
		}
		if(StaticVariables.modeSelected=="Beginner"){
		 	Btn_Back.gameObject.SetActive(true);
		 	beginner.gameObject.SetActive(true);
			// Because moved is still true from Start, a mode shown earlier with a matching count
			// only shrinks its marker again here; no second MoveAdd runs. For example, with a
			// count of 7, a switch from Advance to Extreme and back to Advance shrinks
			// levelsCheck[6] again.
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)<=1){
				iTween.ScaleTo(levelsCheck[0].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					iTween.MoveAdd (levelsCheck[0].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
					moved=true;
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==2){
				iTween.ScaleTo(levelsCheck[1].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[1].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==3){
				iTween.ScaleTo(levelsCheck[2].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[2].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==4){
				iTween.ScaleTo(levelsCheck[3].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[3].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==5){
				iTween.ScaleTo(levelsCheck[4].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[4].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			advance.gameObject.SetActive(false);
			extreme.gameObject.SetActive(false);
		}
		else if(StaticVariables.modeSelected=="Advance"){
			Btn_Back.gameObject.SetActive(false);
			beginner.gameObject.SetActive(false);
			advance.gameObject.SetActive(true);
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==6){
				iTween.ScaleTo(levelsCheck[5].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[5].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==7){
				iTween.ScaleTo(levelsCheck[6].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[6].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==8){
				iTween.ScaleTo(levelsCheck[7].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[7].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==9){
				iTween.ScaleTo(levelsCheck[8].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[8].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==10){
				iTween.ScaleTo(levelsCheck[9].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[9].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			extreme.gameObject.SetActive(false);
		}
		else if(StaticVariables.modeSelected=="Extreme"){
			Btn_Back.gameObject.SetActive(false);
			beginner.gameObject.SetActive(false);
			advance.gameObject.SetActive(false);
			extreme.gameObject.SetActive(true);
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==11){
				iTween.ScaleTo(levelsCheck[10].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[10].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==12){
				iTween.ScaleTo(levelsCheck[11].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[11].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==13){
				iTween.ScaleTo(levelsCheck[12].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[12].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==14){
				iTween.ScaleTo(levelsCheck[13].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[13].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
			if(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)==15){
				iTween.ScaleTo(levelsCheck[14].gameObject, iTween.Hash("x",0,"y",0,"delay",0.2,"time",1));
				if(!moved){
					moved=true;
					iTween.MoveAdd (levelsCheck[14].gameObject, iTween.Hash("x",0,"y",-0.09,"z",2.5,"delay",0.2,"time",1));
				}
			}
		}
	}
	/// <summary>
	/// Called only after notChange has been cleared and modeSelected updated, so the view it builds
	/// reflects the new mode.
	/// </summary>
	IEnumerator ModeChange(float Sec){
		yield return new WaitForSeconds(Sec);
		// LockOn on the shared lockRemove instance runs before the panels are switched on by
		// LevelChange.
		LockedLevelCheck.lockRemove.LockOn();
		LevelChange();
		// Invoke looks the method up by its string name, so renaming Changed without updating this
		// literal would leave notChange false and block every later mode switch.
		Invoke("Changed",1.5f);
	}
	/// <summary>
	/// Runs 1.5 s after LevelChange and is the only place, besides Start, that sets notChange back
	/// to true so the buttons accept clicks again.
	/// </summary>
	void Changed(){
		notChange=true;
	}
}
