/*
 * Each frame, eases the camera toward a point height above and distance behind the target, or in
 * front when followBehind is false, measured in the target's local space. It then turns the camera
 * to face the target.
 */
using UnityEngine;

public class SmoothFollow2 : MonoBehaviour {
	
	public Transform target;  //Target object to follow
	public float distance = 3f;
	public float height = 3f;

	public float damping = 5f;
	public bool smoothRotation = true;
	public bool followBehind = true;
	

	public float rotationDamping = 10f;

	void Update ()
	{
		Vector3 wantedPosition;

		if(followBehind)
			wantedPosition = target.TransformPoint(0, height, -distance);
		else
			wantedPosition = target.TransformPoint(0, height, distance);
		

		// The step is a fraction of the remaining gap; at 60 fps with damping 5, each frame covers
		// about 8% of it.
		transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * damping);
		if (smoothRotation)
		{
			Quaternion wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
		}
		else 
			transform.LookAt(target, target.up);
	}
}
