using UnityEngine;

public class screencount : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		// Only Finish-tagged colliders set incb; inc and shown are not changed here.
		if (other.transform.tag == "Finish")
		{
			screencount.incb = true;
		}
	}

	private void OnGUI()
	{
		this.scale.x = Screen.width / this.originalWidth;
		this.scale.y = Screen.height / this.originalHeight;
		this.scale.z = 1f;
		Matrix4x4 matrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
		// The fixed 1/2 text shows only while the static shown is true.
		if (screencount.shown)
		{
			GUI.Label(new Rect(60f, 70f, 100f, 100f), "1/2", this.font);
		}
		GUI.matrix = matrix;
	}

	public static bool shown;

	public Vector3 scale;

	public static int inc = 0;

	public static bool incb;

	public GUIStyle font;

	public float originalWidth = 1024f;

	public float originalHeight = 768f;
}
