/*
 * Draws a speed panel with the Drive_Wheel.speedkmh value as text, scaled from a 1024 by 768
 * layout, until counter.gameover is set.
 */
using UnityEngine;

public class speed_text : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnGUI()
	{
		this.scale.x = Screen.width / this.originalWidth;
		this.scale.y = Screen.height / this.originalHeight;
		this.scale.z = 1f;
		Matrix4x4 matrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
		if (!counter.gameover)
		{
			GUI.DrawTexture(new Rect(30f, 100f, 202f, 67f), this.speedBG);
			// ToString uses the value's default format, so no unit is added here.
			GUI.Label(new Rect(80f, 100f, 100f, 70f), Drive_Wheel.speedkmh.ToString(), this.fontstyle);
		}
		GUI.matrix = matrix;
	}

	public Vector3 scale;

	public Texture speedBG;

	public GUIStyle fontstyle;

	public float originalWidth = 1024f;

	public float originalHeight = 768f;
}
