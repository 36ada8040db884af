/*
 * Draws the main menu in the immediate-mode GUI, scaled from a 1280 by 800 layout. Its buttons
 * lead to a scene load, two store pages, a purchase and a purchase restore. Awake seeds the
 * preferences that the pause and failure screens read later.
 */
using Soomla;
using Soomla.Store;
using UnityEngine;

public class newmenu : MonoBehaviour
{
	private void Awake()
	{
		// An unset key reads as 0, so this block runs only on the first launch.
		if (PlayerPrefs.GetInt("firstTime") == 0)
		{
			PlayerPrefs.SetInt("firstTime", 1);
			PlayerPrefs.SetInt("isAdRemoved", 0);
			PlayerPrefs.Save();
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnGUI()
	{
		// A 2560-pixel-wide screen gives x = 2560 / 1280 = 2.
		this.scale.x = Screen.width / this.originalWidth;
		this.scale.y = Screen.height / this.originalHeight;
		this.scale.z = 1f;
		Matrix4x4 matrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
		GUI.DrawTexture(new Rect(0f, 0f, this.originalWidth, this.originalHeight), this.main);
		GUI.DrawTexture(new Rect(600f, 86f, 500f, 200f), this.title);
		if (GUI.Button(new Rect(800f, 560f, 385f, 90f), string.Empty, this.play))
		{
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Application.LoadLevel("modeenjine seletion");
		}
		if (GUI.Button(new Rect(700f, 670f, 268f, 85f), string.Empty, this.more))
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		}
		if (GUI.Button(new Rect(1000f, 670f, 268f, 85f), string.Empty, this.share))
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.passengertrain");
		}
		if (GUI.Button(new Rect(300f, 670f, 268f, 85f), string.Empty, this.removeads))
		{
			// SoomlaTest.goods must hold at least one item for this index to work.
			StoreInventory.BuyItem(SoomlaTest.goods[0].ItemId);
		}
		if (GUI.Button(new Rect(0f, 670f, 268f, 85f), string.Empty, this.restore))
		{
			SoomlaStore.RestoreTransactions();
		}
		// Restores the saved matrix so GUI drawn after this is not scaled twice.
		GUI.matrix = matrix;
	}

	public Vector3 scale;

	public Texture main;

	public Texture title;

	public GUIStyle play;

	public GUIStyle more;

	public GUIStyle share;

	public GUIStyle removeads;

	public GUIStyle restore;

	public float originalWidth = 1280f;

	public float originalHeight = 800f;
}
