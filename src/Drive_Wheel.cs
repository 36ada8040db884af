using UnityEngine;

/// <summary>
/// The train's drive. Each frame the train's Rigidbody runs along its forward at
/// Acceleration.accel (0 to 1) times topSpeed, and speedkmh keeps that speed in whole km/h for
/// speed_text.
/// </summary>
public class Drive_Wheel : MonoBehaviour
{
	private void Start()
	{
		this.body = base.GetComponent<Rigidbody>();
	}

	private void Update()
	{
		this.body.velocity = base.transform.forward * (Acceleration.accel * this.topSpeed);
		// Speeds are in metres per second, and 1 m/s is 3.6 km/h.
		Drive_Wheel.speedkmh = (int)(this.body.velocity.magnitude * 3.6f);
	}

	public static int speedkmh;

	public float topSpeed = 25f;

	private Rigidbody body;
}
