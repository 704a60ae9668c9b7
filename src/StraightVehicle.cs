/*
 * Moves a vehicle between two marker objects: with GO false it heads for finalPosition, and with
 * GO true it heads back to initialPosition. Entering a trigger tagged Wp1 or Wp2 sets the
 * direction. The lerp factor deltaTime × 0.035 moves it a small share of the remaining distance
 * each frame, so it slows near the target.
 */
using UnityEngine;

public class StraightVehicle : MonoBehaviour {
	
	public GameObject initialPosition;
	public GameObject finalPosition;
	public bool GO;

	// Use this for initialization
	void Start () 
	{
		gameObject.transform.position = initialPosition.transform.position;
		GO = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (GO == false)
			{
			// The rotation snaps between y 180 and y 0 so the vehicle faces its current direction.
			transform.localRotation = Quaternion.Euler(270, 180, 0);
		    gameObject.transform.localPosition=Vector3.Lerp(gameObject.transform.localPosition,finalPosition.transform.localPosition,Time.deltaTime*0.035f);
			}
			else if(GO == true)
			{
			transform.localRotation = Quaternion.Euler(270, 0, 0);
			gameObject.transform.localPosition=Vector3.Lerp(gameObject.transform.localPosition,initialPosition.transform.localPosition,Time.deltaTime*0.035f);
			}
	}
	
	void OnTriggerEnter(Collider wpoint)
	{
			if(wpoint.gameObject.tag =="Wp1")
			{
			GO  = false;
			}
			else if(wpoint.gameObject.tag == "Wp2")
			{
			GO  = true;
			}
	}
}
