using UnityEngine;

public class EdgePopUp : MonoBehaviour {

	public GameObject edgePopUp;
	// Use this for initialization
	void Awake () {

		// Hidden until a Player-tagged collider enters the trigger.
		edgePopUp.gameObject.SetActive(false);
		}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider edgePOP){


				if(edgePOP.gameObject.tag=="Player"){
			
						edgePopUp.gameObject.SetActive(true);

						// Fades out over 1 s after 6 s; the object is left active, only
						// transparent.
						iTween.FadeTo(edgePopUp.gameObject,iTween.Hash("alpha",0,"delay",6,"time",1));
				}

		}
}
