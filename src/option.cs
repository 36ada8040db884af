/*
 * Keeps the static stop flag set while a slow Player stays inside this trigger, and clears it when
 * any collider leaves.
 */
using UnityEngine;

public class option : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
		option.stop = false;
	}

	private void OnTriggerStay(Collider other)
	{
		// Any other collider, or a Player moving faster than 1 unit per second, sets aud instead.
		if (other.gameObject.tag == "Player" && other.GetComponent<Rigidbody>().velocity.magnitude <= 1f)
		{
			option.stop = true;
		}
		else
		{
			option.aud = true;
		}
	}

	private void OnTriggerExit(Collider other)
	{
		option.stop = false;
	}

	public Animator anim;

	public Animator anim1;

	public static bool stop = false;

	public static bool aud;

	private Transform bacha_1;

	private Transform bacha_2;
}
