/*
 * Draws a pause button in the top-right corner; pressing it opens a panel with menu, resume and
 * restart buttons. Pressing pause schedules an interstitial advert one second later. It also
 * clears collision2.wel, station2.shown, Acceleration.on and horn.shown, and sets gamepause2 and
 * counter.gameover. While the panel shows, each GUI event freezes time. Start resets timeScale and
 * the pause flag each time the scene loads.
 */
using UnityEngine;

public class pause2 : MonoBehaviour
{
	private void Start()
	{
		this.show_AD = true;
		Time.timeScale = 1f;
		pause2.gamepause2 = false;
	}

	private void Update()
	{
	}

	/// <summary>
	/// Shows the advert only while the isAdRemoved preference is 0, the value newmenu stores on
	/// first launch.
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
		// The button is drawn only while gamepause2 is false, and overpop2, stop2 and timerscript
		// also set that flag.
		if (!pause2.gamepause2 && GUI.Button(new Rect(930f, 15f, 75f, 74f), string.Empty, this.stop))
		{
			// Invoke waits in scaled time, so once the panel sets timeScale to 0 the call waits
			// until time runs again.
			base.Invoke("showinterstitial", 1f);
			collision2.wel = false;
			station2.shown = false;
			this.shown = true;
			pause2.gamepause2 = true;
			Acceleration.on = false;
			counter.gameover = true;
			horn.shown = false;
		}
		if (this.shown)
		{
			popups2.shown = false;
			// This is set on every GUI event while shown holds, so time stays at 0 until resume or
			// restart sets it back to 1.
			Time.timeScale = 0f;
			GUI.DrawTexture(new Rect(this.originalWidth / 2f - 512f, this.originalHeight / 2f - 407f, 1024f, 814f), this.front);
			if (GUI.Button(new Rect(this.originalWidth / 2f - 100f, 285f, 321f, 95f), string.Empty, this.menu))
			{
				Application.LoadLevel("new_menu");
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			}
			if (GUI.Button(new Rect(this.originalWidth / 2f - 100f, 385f, 321f, 95f), string.Empty, this.resume))
			{
				// Resume undoes the pause flags, but collision2.wel, station2.shown and popups2.shown
				// stay false.
				this.shown = false;
				horn.shown = true;
				Acceleration.on = true;
				counter.gameover = false;
				pause2.gamepause2 = false;
				Time.timeScale = 1f;
			}
			if (GUI.Button(new Rect(this.originalWidth / 2f - 100f, 485f, 321f, 95f), string.Empty, this.restart))
			{
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Time.timeScale = 1f;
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

	public GUIStyle stop;

	public GUIStyle menu;

	public GUIStyle resume;

	public GUIStyle restart;

	public bool shown;

	private bool show_AD;

	public Texture front;

	public float originalWidth = 1024f;

	public float originalHeight = 768f;

	private string gameId = "YOUR_GAME_ID";

	public static bool gamepause2;
}
