/*
 * Each frame moves this object in a straight line toward cube's position, by at most speed units
 * per second.
 */
using UnityEngine;

public class move : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		base.transform.position = Vector3.MoveTowards(base.transform.position, this.cube.transform.position, this.speed * Time.deltaTime);
	}

	public GameObject tiger;

	public GameObject cube;

	public float speed;
}
