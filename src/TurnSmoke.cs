using UnityEngine;


public class TurnSmoke : MonoBehaviour {
	public GameObject driftSmoke;


	// Use this for initialization
	void Awake () {
		driftSmoke.gameObject.SetActive (false);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only a Player-tagged collider leaving the trigger shows the smoke. This script never hides
	/// it again.
	/// </summary>
	void OnTriggerExit (Collider smokeDrift){

		if (smokeDrift.gameObject.tag == "Player"){
			driftSmoke.gameObject.SetActive (true);
		}
	}
}
