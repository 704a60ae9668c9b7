/*
 * Reports collisions with obstacles or explosion areas to GameManager, along with whether an
 * explosion has hit.
 */
using UnityEngine;

public class Crash : MonoBehaviour {

	// Use this for initialization
	bool explosionDamage;
	void Awake () {
	
				explosionDamage=false;
		}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision Crash){
		
				if(Crash.gameObject.tag=="obstacle"){
						print("Smoke");
						GameManager.gameManager.Crash(explosionDamage);
						
				}
		
		if(Crash.gameObject.tag=="ExplosionArea"){
			
			print("Explosion");
			// The flag is never cleared, so later obstacle hits also report it as true.
			explosionDamage=true;
			GameManager.gameManager.Crash(explosionDamage);
			
			
		}
		
		
}
}
