using UnityEngine;

/// <summary>
/// On the player's car: counts the "Path" markers driven through, each once, as a passed marker hides.
/// </summary>
public class Path_Follow : MonoBehaviour {

	public static Path_Follow PathRefScript;
	public int PathNumber;

	void Awake () {
		PathRefScript=this;
		PathNumber=0;
	}

	void OnTriggerEnter(Collider pathMarker){
		if(pathMarker.gameObject.tag=="Path"){
			PathNumber++;
			pathMarker.gameObject.SetActive(false);
		}
	}
}
