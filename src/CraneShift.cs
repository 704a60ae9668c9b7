/*
 * Slides the object back and forth along x from its starting position, with a wider sweep and
 * mirrored motion for "CraneOpp" objects in Level13.
 */
using UnityEngine;

public class CraneShift : MonoBehaviour {
	
	private float tempx;
	float Distance = 5.0f;
	bool lvl13;

	// Use this for initialization
	void Start () {

		// The start x is stored once, and every frame offsets from it.
		tempx= transform.position.x;
		if(Application.loadedLevelName=="Level13"){
			lvl13=true;
		}else{
			lvl13=false;
				}
		}
	
	// Update is called once per frame
	void Update () {


		if(lvl13){
			if(gameObject.tag=="CraneOpp"){
			
				// PingPong(Time.time*5, 20) moves 0→20→0 every 8 seconds. At t=3 it gives 15, so
				// this crane sits at 5 while the other sits at 15.
				Distance = 20 - Mathf.PingPong(Time.time*5,20);
				
				Vector3 currentPos = gameObject.transform.position;
				currentPos.x = Distance+tempx;
				gameObject.transform.position = currentPos;


			}else{



				Distance = Mathf.PingPong(Time.time*5,20);
				
				Vector3 currentPos = gameObject.transform.position;
				currentPos.x = Distance+tempx;
				gameObject.transform.position = currentPos;

				}
		}else{
			// Other levels sweep 0–10, a 4-second cycle.
			Distance = Mathf.PingPong(Time.time*5,10);
			
			Vector3 currentPos = gameObject.transform.position;
			currentPos.x = Distance+tempx;
			gameObject.transform.position = currentPos;
			}

		}
}
