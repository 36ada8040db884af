/*
 * Shows a failure panel with menu and restart buttons whenever the static over2 flag is set. Start
 * clears the flag. While it holds, each GUI event clears collision2.wel, popups2.shown, horn.shown
 * and Acceleration.on, sets counter.gameover and gamepause2, and freezes time.
 */
using UnityEngine;

public class overpop2 : MonoBehaviour
{
	private void Start()
	{
		overpop2.over2 = false;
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
		if (overpop2.over2)
		{
			collision2.wel = false;
			popups2.shown = false;
			horn.shown = false;
			Acceleration.on = false;
			counter.gameover = true;
			pause2.gamepause2 = true;
			// This is set again on every GUI event, so time stays at 0 until the restart button
			// sets it back to 1.
			Time.timeScale = 0f;
			GUI.DrawTexture(new Rect(this.originalWidth / 2f - 280f, this.originalHeight / 2f - 290f, 561f, 581f), this.missionfails);
			if (GUI.Button(new Rect(400f, 440f, 220f, 75f), string.Empty, this.menu))
			{
				Application.LoadLevel("new_menu");
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			}
			if (GUI.Button(new Rect(400f, 550f, 220f, 75f), string.Empty, this.restart))
			{
				Time.timeScale = 1f;
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				// Saved levels 1 to 8 each reload the gameplay scene; any other value, including
				// an unset key read as 0, loads nothing.
				if (PlayerPrefs.GetInt("currentlevel") == 1)
				{
					Application.LoadLevel("gameplay");
				}
				if (PlayerPrefs.GetInt("currentlevel") == 2)
				{
					Application.LoadLevel("gameplay");
				}
				if (PlayerPrefs.GetInt("currentlevel") == 3)
				{
					Application.LoadLevel("gameplay");
				}
				if (PlayerPrefs.GetInt("currentlevel") == 4)
				{
					Application.LoadLevel("gameplay");
				}
				if (PlayerPrefs.GetInt("currentlevel") == 5)
				{
					Application.LoadLevel("gameplay");
				}
				if (PlayerPrefs.GetInt("currentlevel") == 6)
				{
					Application.LoadLevel("gameplay");
				}
				if (PlayerPrefs.GetInt("currentlevel") == 7)
				{
					Application.LoadLevel("gameplay");
				}
				if (PlayerPrefs.GetInt("currentlevel") == 8)
				{
					Application.LoadLevel("gameplay");
				}
			}
		}
		// Restores the saved matrix so other GUI scripts draw unscaled.
		GUI.matrix = matrix;
	}

	public static bool over2;

	public Vector3 scale;

	public Texture missionfails;

	public GUIStyle menu;

	public GUIStyle restart;

	public float originalWidth = 1024f;

	public float originalHeight = 768f;
}
