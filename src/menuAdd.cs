using UnityEngine;

public class menuAdd : MonoBehaviour {

	// Use this for initialization
	void Start () {
		print ("menu add calling");
		// Runs the menu-page actions once, when this object starts.
		gameConfigs.mee.runActions (gameConfigs .MENU_page );
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
