/*
 * Each frame, the static enjineselection.m_id shows or hides the lites object, and t_id decides
 * whether a styled empty label is drawn. Start forces m_id to 1, so the lights start on until
 * something sets it to 2.
 */
using UnityEngine;

public class omlights : MonoBehaviour
{
	private void Start()
	{
		enjineselection.m_id = 1;
	}

	private void Update()
	{
		if (enjineselection.m_id == 2)
		{
			this.lites.SetActive(false);
		}
		else if (enjineselection.m_id == 1)
		{
			this.lites.SetActive(true);
			// While m_id is 1, these flags are rewritten every frame, so a change made elsewhere
			// lasts at most one frame.
			enjineselection.nonvisible = true;
			enjineselection.visible = false;
		}
	}

	private void OnGUI()
	{
		this.scale.x = Screen.width / this.originalWidth;
		this.scale.y = Screen.height / this.originalHeight;
		this.scale.z = 1f;
		Matrix4x4 matrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
		if (enjineselection.t_id == 1)
		{
			GUI.Label(new Rect(this.originalWidth / 2f - 50f, 230f, 100f, 100f), string.Empty, this.font);
		}
		else if (enjineselection.t_id == 2)
		{
			GUI.Label(new Rect(this.originalWidth / 2f - 50f, 230f, 100f, 100f), string.Empty, this.font);
		}
		GUI.matrix = matrix;
	}

	public GameObject lites;

	public GUIStyle font;

	public Vector3 scale;

	public float originalWidth = 1024f;

	public float originalHeight = 768f;
}
