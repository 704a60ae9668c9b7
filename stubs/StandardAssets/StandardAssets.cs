// Stand-in for the engine's standard assets (not the assets themselves): CrossPlatformInput, Ball and
// LookatTarget, plain versions with no physics.
using UnityEngine;

public static class CrossPlatformInput
{
	public static float GetAxis(string name) => Input.GetAxis(name);
	public static bool GetButton(string name) => Input.GetButton(name);
}

public class Ball : MonoBehaviour
{
	public float speed = 5;
	public float jumpSpeed = 5;

	/// <summary>Called each physics step: moves along moveDirection, and upward while jump is held.</summary>
	public void Move(Vector3 moveDirection, bool jump)
	{
		transform.position += moveDirection * speed * Time.deltaTime;
		if (jump) transform.position += Vector3.up * jumpSpeed * Time.deltaTime;
	}
}

public class LookatTarget : MonoBehaviour
{
	public Transform target;

	void Update()
	{
		if (target != null) transform.LookAt(target, Vector3.up);
	}
}
