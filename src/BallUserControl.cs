using UnityEngine;


/// <summary>
/// Input is sampled every frame in Update and only stored; FixedUpdate hands the latest values to
/// the ball on each physics step.
/// </summary>
[RequireComponent(typeof (Ball))]
public class BallUserControl : MonoBehaviour
{
    private Ball ball;                            // Reference to the ball controller.
    private Vector3 move;
    private Transform cam;                      // A reference to the main camera in the scenes transform
	private Vector3 camForward;                 // The current forward direction of the camera
	private bool jump;                          // whether the jump button is currently pressed


    private void Awake()
    {
        // Set up the reference.
        ball = GetComponent<Ball>();

		if (Camera.main != null)
		{
			cam = Camera.main.transform;
		}
		else
		{
			Debug.LogWarning(
				"Warning: no main camera found. Ball needs a Camera tagged \"MainCamera\", for camera-relative controls.");
		}
    }


    private void Update()
    {
        // Get the axis and jump input.
        jump = CrossPlatformInput.GetButton("Jump");
		float h = CrossPlatformInput.GetAxis("Horizontal");
		float v = CrossPlatformInput.GetAxis("Vertical");

		// calculate move direction
	    if (cam != null)
		{
			// calculate camera relative direction to move:
			camForward = Vector3.Scale(cam.forward, new Vector3(1, 0, 1)).normalized;
			// The camera's forward is flattened onto the ground plane, so a tilted camera gives
			// level movement. Normalizing gives diagonal input the same length as straight input,
			// and no input stays a zero vector.
			move = (v*camForward + h*cam.right).normalized;
		}
		else
		{
			// we use world-relative directions in the case of no main camera
			move = (v*Vector3.forward + h*Vector3.right).normalized;
		}
 	}


	// Fixed update is called in sync with physics
	private void FixedUpdate()
    {
        // Call the Move function of the ball controller
		ball.Move(move, jump);
    }
}
