/*
 * Walks this object left or right at one unit per second, reversing direction each time it enters
 * a trigger tagged diba.
 */
using UnityEngine;

public class scriptforpeoples : MonoBehaviour
{
	private void Update()
	{
		if (this.moveLeft)
		{
			base.transform.Translate(Vector3.left * Time.deltaTime);
		}
		else
		{
			base.transform.Translate(Vector3.right * Time.deltaTime);
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "diba")
		{
			print("Working");
			this.moveLeft = !this.moveLeft;
		}
	}

	private void Start()
	{
	}

	public Transform Translate;

	public bool moveLeft;
}
