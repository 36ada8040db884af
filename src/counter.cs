using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Passenger HUD. It shows 0/2, 1/2 or 2/2 from counc2 until gameover is set.
/// </summary>
public class counter : MonoBehaviour
{
   public Vector3 scale;
	 public GUIStyle font;
	 public Texture countpic;
	 public static bool gameover;
	
	
	public float originalWidth = 1024f;
    public float originalHeight = 768f;
	
	// Use this for initialization
	
	public static bool on = false;
	void Start ()
    {
	
	 gameover = false;
	 on = false;
	 
	 copytriggerwalatwo.counc2 = 0;
	}
	
	// Update is called once per frame
	void Update ()
    {
	 
	}
	
	void hidewel(){
	 Invoke("collision2.wel",2f);
	}
	
	void OnGUI(){
	
	 scale.x = Screen.width / originalWidth;
     scale.y = Screen.height / originalHeight;
     scale.z = 1;
	 
	 var svMat = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
     GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale); 
		
		
		// on latches true the first time over2 is false. Only Start clears it.
		if(!overpop2.over2){
		    on = true;
		}
		
		if(on){
		
		if(!gameover){
		
                GUI.DrawTexture(new Rect(30, 15, 202, 67), countpic);

               // A counc2 value outside 0 to 2 draws no label.
               if (copytriggerwalatwo.counc2 == 1)
                {
                 GUI.Label(new Rect(120, 30, 100, 100), "1/2", font);
                }
               if (copytriggerwalatwo.counc2 == 2)
               {

                GUI.Label(new Rect(120, 30, 100, 100), "2/2", font);
		        
				// Reaching two passengers also turns on the welcome line in collision2.
				collision2.wel = true;
               }else if(copytriggerwalatwo.counc2 == 0){
			   GUI.Label(new Rect(120, 30, 100, 100), "0/2", font);
               
			   }
		
		}
		
		}
	
		GUI.matrix = svMat; // restore matrix



     }
}
