using UnityEngine;

/// <summary>
/// Shows the lock of each level above the unlocked count; locks[0] belongs to level 1.
/// </summary>
public class LockedLevelCheck : MonoBehaviour {

	public static LockedLevelCheck lockRemove;
	public GameObject[] locks;

	void Awake () {
		lockRemove=this;
	}

	// Use this for initialization
	void Start () {
		LockOn();
	}

	public void LockOn(){
		// Level 1 is always open, even before any unlock is saved.
		int unlocked=Mathf.Clamp(PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels),1,locks.Length);
		for(int i=0;i<locks.Length;i++){
			locks[i].SetActive(i+1>unlocked);
		}
	}
}
