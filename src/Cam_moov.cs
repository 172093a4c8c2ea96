/*
 * Moves the cam object from held keys each frame: W and S step along its own forward axis, A and D
 * turn it about the vertical axis, and Space and LeftShift raise and lower it.
 */
using UnityEngine;

public class Cam_moov : MonoBehaviour {
	public GameObject cam;

	/// <summary>
	/// These are amounts per frame, not per second.
	/// </summary>
	private float moveSpeed = 0.1f;
    private float turnSpeed = 4.0f;
	private float upSpeed = 0.12f;
	private float downSpeed = 0.1f;

	void Update()
	{
        if (Input.GetKey(KeyCode.W))
		{
            cam.transform.Translate( Vector3.forward * moveSpeed);
		}
		if (Input.GetKey(KeyCode.S))
        {
			cam.transform.Translate(-Vector3.forward * moveSpeed);
		}
		if (Input.GetKey(KeyCode.A))
		{
			cam.transform.Rotate(Vector3.up, -turnSpeed);
		}
		if (Input.GetKey(KeyCode.D))
		{
            cam.transform.Rotate(Vector3.up, turnSpeed);
		}
		if (Input.GetKey(KeyCode.Space))
		{
			cam.transform.Translate(Vector2.up * upSpeed);
		}
		if (Input.GetKey(KeyCode.LeftShift))
		{
			cam.transform.Translate(Vector2.down * downSpeed);
		}
	}
}
