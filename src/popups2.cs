using UnityEngine;

public class popups2 : MonoBehaviour
{
	private void Start()
	{
		popups2.shown = false;
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		// Any collider sets shown, and it stays true until a station, pause or failure panel clears
		// it.
		popups2.shown = true;
	}

	private void OnGUI()
	{
		this.scale.x = Screen.width / this.originalWidth;
		this.scale.y = Screen.height / this.originalHeight;
		this.scale.z = 1f;
		Matrix4x4 matrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
		// The prompt is hidden while the over2 panel shows, even if shown is still set.
		if (!overpop2.over2 && popups2.shown)
		{
			GUI.DrawTexture(new Rect(0f, 250f, 256f, 128f), this.poup2);
		}
		GUI.matrix = matrix;
	}

	public static bool shown;

	public Vector3 scale;

	public Texture poup2;

	public float originalWidth = 1024f;

	public float originalHeight = 768f;
}
