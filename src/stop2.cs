/*
 * Fails the mission when a Player-tagged collider enters this trigger; the trigger clears the
 * station prompt and sets falo. While falo holds, each GUI event sets counter.gameover and
 * gamepause2, clears horn.shown, Acceleration.on and popups2.shown, freezes time and draws a
 * failure panel. The panel has menu and restart buttons.
 */
using UnityEngine;

public class stop2 : MonoBehaviour
{
	private void Start()
	{
		// falo belongs to this instance, so it resets only when this object starts again, for
		// example on a scene reload.
		this.falo = false;
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.transform.tag == "Player")
		{
			station2.shown = false;
			this.falo = true;
		}
	}

	private void OnGUI()
	{
		this.scale.x = Screen.width / this.originalWidth;
		this.scale.y = Screen.height / this.originalHeight;
		this.scale.z = 1f;
		Matrix4x4 matrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
		if (this.falo)
		{
			counter.gameover = true;
			popups2.shown = false;
			horn.shown = false;
			Acceleration.on = false;
			pause2.gamepause2 = true;
			// These flags are rewritten on every GUI event, so nothing can turn them back on while
			// the panel shows.
			Time.timeScale = 0f;
			GUI.DrawTexture(new Rect(this.originalWidth / 2f - 280f, this.originalHeight / 2f - 290f, 561f, 581f), this.missionfails);
			if (GUI.Button(new Rect(400f, 440f, 321f, 95f), string.Empty, this.menu))
			{
				Application.LoadLevel("new_menu");
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			}
			if (GUI.Button(new Rect(400f, 550f, 321f, 95f), string.Empty, this.restart))
			{
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				// Saved levels 1 to 8 each reload gameplay; an unset or other value leaves the
				// panel up.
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
		// Restores the saved matrix for GUI drawn after this.
		GUI.matrix = matrix;
	}

	public Vector3 scale;

	public bool falo;

	public GUIStyle menu;

	public GUIStyle restart;

	public Texture missionfails;

	public float originalWidth = 1024f;

	public float originalHeight = 768f;
}
