/*
 * Shows a station-ahead prompt once any collider enters this trigger and hides it about two
 * seconds later. OnGUI queues a hide call on every GUI event while shown holds, and the first
 * queued call to run clears the flag.
 */
using UnityEngine;

public class stationpopup : MonoBehaviour
{
	private void Start()
	{
		stationpopup.shown = false;
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		// Any collider entering sets shown, because there is no tag check here.
		stationpopup.shown = true;
	}

	private void OnGUI()
	{
		this.scale.x = Screen.width / this.originalWidth;
		this.scale.y = Screen.height / this.originalHeight;
		this.scale.z = 1f;
		Matrix4x4 matrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
		if (stationpopup.shown)
		{
			GUI.DrawTexture(new Rect(0f, 400f, 256f, 128f), this.po);
			GUI.Label(new Rect(420f, 300f, 100f, 100f), "Station is ahead. Stop the Train.", this.fon);
			// Invoke counts scaled time, so while timeScale is 0 the prompt stays up.
			base.Invoke("hide", 2f);
		}
		GUI.matrix = matrix;
	}

	private void hide()
	{
		stationpopup.shown = false;
	}

	public Vector3 scale;

	public static bool shown;

	public Texture po;

	public GUIStyle fon;

	public float originalWidth = 1024f;

	public float originalHeight = 768f;
}
