using UnityEngine;

/// <summary>
/// Plays the thankfew clip once on this object's AudioSource after any collider enters its trigger.
/// The trigger only sets haaledil; the next GUI event plays the clip and clears the flag, so one
/// entry gives one play.
/// </summary>
public class playclip : MonoBehaviour
{
	private void Start()
	{
		this.haaledil = false;
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		this.haaledil = true;
	}

	private void OnGUI()
	{
		this.scale.x = Screen.width / this.originalWidth;
		this.scale.y = Screen.height / this.originalHeight;
		this.scale.z = 1f;
		Matrix4x4 matrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
		if (this.haaledil)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.thankfew);
			this.haaledil = false;
		}
		GUI.matrix = matrix;
	}

	public AudioClip thankfew;

	public Vector3 scale;

	public bool haaledil;

	public float originalWidth = 1024f;

	public float originalHeight = 768f;
}
