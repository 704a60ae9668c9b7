/*
 * Spins its object by speed × direction degrees per second. Objects tagged Wheel always turn about
 * local right, and an object named Rotating_Obstacle always turns about up. Any other object turns
 * about up only after cranTrig is set, either in the CarSelection or LevelSelection scene or when
 * a Player-tagged collider enters its trigger.
 */
using UnityEngine;

public class RotateObstacle : MonoBehaviour {
	
	public float speed;
	bool cranTrig;
	public float  direction = 1.0f;
	

	// Use this for initialization
	void Start () 
	{
		cranTrig = false;
		if(Application.loadedLevelName == "CarSelection" || Application.loadedLevelName == "LevelSelection")
		{
			cranTrig = true;	
		}
	}
	
	// Update is called once per frame
	void Update () {
	   
	  if(gameObject.name != "Rotating_Obstacle" && gameObject.tag !="Wheel")
		{
		  if(cranTrig){transform.Rotate (Vector3.up * direction, Time.deltaTime * speed);}
		}
      else if (gameObject.tag == "Wheel")
	  {
		 transform.Rotate (Vector3.right * direction, Time.deltaTime * speed);
	  }
	  else if(gameObject.name != "Rotating_Obstacle" && cranTrig && gameObject.tag !="Wheel")
		{
		 transform.Rotate (Vector3.up * direction, Time.deltaTime * speed);
		}
	  else if(gameObject.name == "Rotating_Obstacle")
		{
			transform.Rotate (Vector3.up * direction, Time.deltaTime * speed);
		}
		
	
	}
	
	void OnTriggerEnter(Collider Crane)
	{
		if(Crane.gameObject.tag == "Player")
		{
	    cranTrig = true;
		}
	}
	
}
