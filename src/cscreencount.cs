using UnityEngine;

public class cscreencount : MonoBehaviour
{
	
	public Vector3 scale;
	 public GUIStyle font;
	 
	 public static bool shown;
	
	
	public float originalWidth = 1024f;
    public float originalHeight = 768f;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	 /// <summary>
	 /// A "Finish" entry only counts while screencount.incb is set. In this class, shown is only
	 /// ever set, never cleared.
	 /// </summary>
	 void OnTriggerEnter( Collider col){
    
	 if(col.transform.tag == "Finish"){
	 
	 if(screencount.incb){
			
			shown = true;
		}
     }
}

	void OnGUI(){
	
	 scale.x = Screen.width / originalWidth;
     scale.y = Screen.height / originalHeight;
     scale.z = 1;
	 
	 var svMat = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
     GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale); 
		
		
	
		if(shown){
	// Drawing this label clears screencount.shown on every GUI pass.
	screencount.shown = false;
	GUI.Label(new Rect(60, 70, 100, 100), "2/2", font);
	}
	
		GUI.matrix = svMat; // restore matrix

	}
}
