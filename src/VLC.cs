using UnityEngine;

public class VLC : MonoBehaviour {
	public AudioClip _hitSound;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision _obj){
		if(_obj.transform.tag == "Player")
		{
			// The shared sound from the game manager is preferred, and the clip set on this object
			// is the fallback when no manager exists.
			if(GameManager.gameManager != null)
				AudioSource.PlayClipAtPoint(GameManager.gameManager.vlcSound,Vector3.zero);
			else
				AudioSource.PlayClipAtPoint(_hitSound,Vector3.zero);
		}
	}
}
