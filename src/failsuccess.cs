/*
 * Resets the time scale and hides the fail object on start, and sets horn.timeo when a collider
 * tagged build enters this trigger. Public restart and main methods load scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class failsuccess : MonoBehaviour {
	public GameObject fail;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;
		fail.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	 void OnTriggerEnter(Collider col){
	 Debug.Log("hamd");
     if(col.transform.tag == "build"){
	   horn.timeo = true;
     }
	 }
	public void restart()
	{
		Application.LoadLevel("gameplay");
	}
	public void main()
	{
		Application.LoadLevel("new_menu");
	}
}
