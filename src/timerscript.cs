/*
 * Shows a mission-failed panel, with menu and restart buttons and a one-time interstitial advert,
 * once the static horn.timeo flag is set. While the flag holds, each GUI event clears
 * collision2.wel, popups2.shown, horn.shown and Acceleration.on, sets counter.gameover and
 * gamepause2, and freezes time. adtime tracks the advert: 0 means not yet scheduled, a positive
 * value is its due time and -1 means it has been shown.
 */
using UnityEngine;

public class timerscript : MonoBehaviour
{
	private void Start()
	{
	}

	/// <summary>
	/// Skips the advert when the isAdRemoved preference is nonzero.
	/// </summary>
	private void showinterstitial()
	{
		if (PlayerPrefs.GetInt("isAdRemoved") == 0)
		{
			ConsoliAds.Instance.ShowInterstitial(0);
		}
	}

	private void OnGUI()
	{
		this.scale.x = Screen.width / this.originalWidth;
		this.scale.y = Screen.height / this.originalHeight;
		this.scale.z = 1f;
		Matrix4x4 matrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
		if (horn.timeo)
		{
			collision2.wel = false;
			popups2.shown = false;
			horn.shown = false;
			Acceleration.on = false;
			counter.gameover = true;
			pause2.gamepause2 = true;
			Time.timeScale = 0f;
			GUI.DrawTexture(new Rect(this.originalWidth / 2f - 280f, this.originalHeight / 2f - 290f, 561f, 581f), this.missionfails);
			// Time is frozen here, so the advert's 1 s delay runs on unscaled time, and it shows once.
			if (this.adtime == 0f)
			{
				// For example, reaching the panel at unscaled time 10 s sets adtime to 11 s, and
				// the first GUI event at or after 11 s shows the advert.
				this.adtime = Time.unscaledTime + 1f;
			}
			else if (this.adtime > 0f && Time.unscaledTime >= this.adtime)
			{
				this.adtime = -1f;
				this.showinterstitial();
			}
			if (GUI.Button(new Rect(400f, 310f, 220f, 75f), string.Empty, this.menu))
			{
				Application.LoadLevel("new_menu");
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			}
			if (GUI.Button(new Rect(400f, 400f, 220f, 75f), string.Empty, this.restart))
			{
				Time.timeScale = 1f;
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				// Saved levels 1 to 8 each reload gameplay; any other value loads nothing.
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
		GUI.matrix = matrix;
	}

	public Vector3 scale;

	public Texture missionfails;

	public GUIStyle menu;

	public GUIStyle restart;

	public float originalWidth = 1024f;

	public float originalHeight = 768f;

	private float adtime;
}
