using UnityEngine;

/// <summary>
/// Title screen: brings in the settings and store pages, whose scripts start disabled so that their
/// Start slides the page in when enabled.
/// </summary>
public class IntroManager : MonoBehaviour {

	public static IntroManager introManagerScript;
	public SettingsPage settingsPage;
	public StorePage storePage;

	// Use this for initialization
	void Start () {
		introManagerScript=this;
		StaticVariables.titleCam=true;
	}

	public void SettingsPage(){
		settingsPage.enabled=true;
	}

	public void StorePage(){
		storePage.enabled=true;
	}
}
