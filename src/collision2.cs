/*
 * Shows a welcome label and plays wel2 once when a collider tagged ptwo enters this trigger, then
 * hides the label five seconds later. A thank-you label shows while the static thanks flag is set.
 * OnGUI scales drawing from a 1024 by 768 layout to the screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class collision2 : MonoBehaviour {
	public static bool wel; 
	public Vector3 scale;
	 public GUIStyle fon;
	 public AudioClip wel2;  //The audio you want to play
	 public static bool thankx;
	 private bool showtext = true;
	   private bool showwel = true;
    public static bool thanks;
	
	public float originalWidth = 1024f;
    public float originalHeight = 768f;
	// Use this for initialization
	void Start () {
	    showwel = true;
		thankx = false;
		showtext = true;
		wel = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider col){
	
	if(col.transform.tag =="ptwo"){
	  thankx = true;
	  wel =true;   
     }
	 

	}
	
	void OnGUI(){
	
	// This is float division because originalWidth is a float. A 1920 by 1080 screen gives a scale
	// of 1.875 by about 1.406, so the rectangles keep their layout proportions.
	scale.x = Screen.width / originalWidth;
    scale.y = Screen.height / originalHeight;
    scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
	 if(wel){
	  if(showwel){

	 popups2.shown=false;
	
     GUI.Label(new Rect (originalWidth/2-200, originalHeight/2+60, 400, 100), "Hopefully You will enjoy the ride!!",fon);
	if (showtext) {
                 GetComponent<AudioSource> ().PlayOneShot (wel2);
                 showtext = false;
              }
	 
	Invoke("hide",5f);
	 
	  }
	 }
	 
	 if(thanks){
      GUI.Label(new Rect (originalWidth/2-90, originalHeight/2+60, 100, 100), "Thank You, Hope you enjoy.",fon);	 
	 }
	
	 GUI.matrix = svMat; // restore matrix

	
	}
	void hide(){
	
	showwel = false;
	}
	
}
