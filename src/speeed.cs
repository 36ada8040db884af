/*
 * Draws the speed texture at a fixed spot on every GUI event, scaled from a 1024 by 768 layout;
 * unlike speed_text, it stays visible after game over.
 */
using UnityEngine;

public class speeed : MonoBehaviour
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
		GUI.DrawTexture(new Rect(30f, 20f, 202f, 67f), this.speed);
		GUI.matrix = matrix;
	}

	public Texture speed;

	public Vector3 scale;

	public float originalWidth = 1024f;

	public float originalHeight = 768f;
}
