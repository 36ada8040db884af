using UnityEngine;

public class station2 : MonoBehaviour
{
	private void Start()
	{
		station2.shown = false;
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		// Any collider sets shown; stop2 and the pause button can clear it before the timer does.
		station2.shown = true;
	}

	private void OnGUI()
	{
		this.scale.x = Screen.width / this.originalWidth;
		this.scale.y = Screen.height / this.originalHeight;
		this.scale.z = 1f;
		Matrix4x4 matrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
		if (station2.shown)
		{
			// This hides the popups2 prompt while this one shows.
			popups2.shown = false;
			GUI.DrawTexture(new Rect(0f, 400f, 256f, 128f), this.po);
			GUI.Label(new Rect(420f, 300f, 100f, 100f), "Reduce Speed Station is near", this.fon);
			// This is queued on every GUI event while shown holds; the earliest call, about 2 s
			// later, clears it.
			base.Invoke("hide", 2f);
		}
		GUI.matrix = matrix;
	}

	private void hide()
	{
		station2.shown = false;
	}

	public Vector3 scale;

	public static bool shown;

	public Texture po;

	public GUIStyle fon;

	public float originalWidth = 1024f;

	public float originalHeight = 768f;
}
