/*
 * While StaticVariables.titleCam is set, eases the field of view up toward 50, slerps the rotation
 * to a fixed orientation, and on the first such frame hands position to an iTween path.
 */
using UnityEngine;

public class TitleCam : MonoBehaviour {
	private bool camShift;
	// Use this for initialization
	
	void Start () {
		camShift = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (camera.fieldOfView <= 50 && StaticVariables.titleCam){

			camera.fieldOfView = Mathf.Lerp (camera.fieldOfView, 50, Time.deltaTime * .75f);
		}

		if (StaticVariables.titleCam){

			// The camShift flag keeps the path tween from restarting every frame.
			if (!camShift)
				CamShift();

			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(.03154f,309.0103f,359.6700f),Time.deltaTime * 0.75f);
		}
	}
	
	void CamShift(){
		
		((LookatTarget)gameObject.GetComponent("LookatTarget")).enabled = false;

		print ("CamShift called");
		
		iTween.MoveTo(gameObject, iTween.Hash("Path", iTweenPath.GetPath("CameraTitle"), "speed", 15, "delay",0,"easetype", iTween.EaseType.linear));
		
		camShift = true;
	}
}
