using UnityEngine;

public class Toppled : MonoBehaviour {
	// Use this for initialization
	void Start () {
		StaticVariables._toppled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider toppled){
		// Only contact with an object tagged Ground ends the run; other triggers are ignored.
		if(toppled.gameObject.tag == "Ground")
		{
			print ("Toppled");
			StaticVariables._toppled = true;
			// The toppled flag is set before Crash is called.
			GameManager.gameManager.Crash(false);
		}
	}
}
