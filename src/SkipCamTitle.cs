/*
 * Moves the camera along the iTween path CameraTitleSkip at speed 15 and, each frame, eases its
 * rotation toward a fixed orientation.
 */
using UnityEngine;

public class SkipCamTitle: MonoBehaviour {
	
	bool camShift;
	
	
	// Use this for initialization
	void Start () 
	{
		iTween.MoveTo(gameObject, iTween.Hash("Path",iTweenPath.GetPath("CameraTitleSkip"), "speed",15, "delay", 0 ,"easetype",iTween.EaseType.linear));
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The field of view is eased toward 50 only while it is at or below 50; a wider view is
		// left as it is.
		if(camera.fieldOfView<=50)
		{
			camera.fieldOfView = Mathf.Lerp(camera.fieldOfView,50,Time.deltaTime * 0.65f);
		}
		
 		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0.0004227778f,308.07f,-0.002914421f), Time.deltaTime * 0.65f);
		
	
	}
	
}
