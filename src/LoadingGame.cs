using UnityEngine;

/// <summary>
/// Script of the "LoadingGame" scene, through which every scene change goes: it loads levelNameLoad.
/// </summary>
public class LoadingGame : MonoBehaviour {

	public static string levelNameLoad;

	// Use this for initialization
	void Start () {
		Application.LoadLevel(levelNameLoad);
	}
}
