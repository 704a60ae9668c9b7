using UnityEngine;

public class DropEffect : MonoBehaviour {

	public GameObject[] conePush;
	public GameObject shadow;
	public float delay;
	public GameObject DustEffect;

	// Use this for initialization
	void Awake () {
	
			// Dust starts hidden.
			DustEffect.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
				// The shadow fades to full opacity over 2 s, starting after delay seconds.
				iTween.FadeTo(shadow.gameObject,iTween.Hash("alpha",1,"delay",delay,"time",2));

		}
}
