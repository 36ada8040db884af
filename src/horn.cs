using UnityEngine;

/// <summary>
/// Horn button and countdown HUD. Both are hidden once the success popup clears shown.
/// </summary>
public class horn : MonoBehaviour
{
   public GUIStyle hornn;
   public Texture time;
   public Vector3 scale;
   public AudioClip hornsound;  //The audio you want to play
   private int secondsleft;
   public GUIStyle font;
   
   public static bool timeo;
   public float timeremianing = 100;
   
   public static bool shown;
   
   public float originalWidth = 1024f;
    public float originalHeight = 768f;
	
	// Use this for initialization
	void Start ()
    {
	 timeo = false;
	 shown = true;
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	  // Counts scaled time, so it pauses while timeScale is 0. The default start is 100 seconds.
	  timeremianing -= Time.deltaTime;
            // The cast truncates toward zero, so 57.8 shows as 57.
            secondsleft = (int)timeremianing;
	}
	
	 void OnGUI()
    {
		scale.x = Screen.width / originalWidth;
     scale.y = Screen.height / originalHeight;
     scale.z = 1;
	 
	 var svMat = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
     GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale); 
		
		
	
		 if(shown){
       if(GUI.Button(new Rect(930, originalHeight/2-155, 80, 80), string.Empty, hornn))
       {
	
	   GetComponent<AudioSource>().PlayOneShot(hornsound);
         
	    
	   }
	
	  GUI.DrawTexture(new Rect(originalWidth/2-121, 15, 202, 67), time);
         
      // At 1 second or less, the number disappears and timeo is set. Only Start clears timeo.
      if (timeremianing>1)
            {
                GUI.Label(new Rect(originalWidth / 2 -50, 5, 100, 100), secondsleft.ToString(), font);
            }
            else
            {
                timeo = true;
            }
	}
	
		GUI.matrix = svMat; // restore matrix
    }
}
