/*
 * Each GUI pass shows the slider and copies its value into the static accel while on is true,
 * otherwise hides it; Start sets on.
 */
using UnityEngine;
using UnityEngine.UI;

public class Acceleration : MonoBehaviour
{
    public GUIStyle acceleration, brake;
    public float originalWidth = 1024;
	public float originalHeight = 768;
    public Slider slider;
    public Vector3 scale;
    public AudioClip poo;
    public Texture normaltex, hovertex;
    /// <summary>
    /// Static, so it keeps the last value read while on was true.
    /// </summary>
    public static float accel = 0;
    public static bool on;
	void Start()
    {
        on = true;
    }

    void OnGUI()
	{
        // Example: a 2048x1536 screen gives a scale of (2, 2, 1).
        scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1f;
		Matrix4x4 svMat = GUI.matrix; // save the default matrix
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        if(on == true){
            slider.gameObject.SetActive(true);
            accel = slider.value;
        }else{
            slider.gameObject.SetActive(false);
        }
        GUI.matrix = svMat; // restore the default matrix
    }
}
