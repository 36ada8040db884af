using UnityEngine;

public class move : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		// speed is in units per second, and MoveTowards never overshoots cube's position.
		float num = this.speed * Time.deltaTime;
		base.transform.position = Vector3.MoveTowards(base.transform.position, this.cube.transform.position, num);
	}

	public GameObject tiger;

	public GameObject cube;

	public float speed;
}
