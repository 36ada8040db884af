/*
 * Draws a selection screen laid out for 1280 by 800 and publishes the choices in static fields
 * that other scripts read. Two arrow buttons flip change, and Update shows one of two train
 * objects to match, recording it in t_id. One button pair sets m_id and another group sets p_id,
 * which effects reads. Paired bool flags pick the highlighted or plain GUIStyle for each button.
 * The bottom buttons load levelmenu or new_menu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class enjineselection : MonoBehaviour
{

    public Texture enjinelable;
    public GUIStyle back;
    public static bool visible;
    public static bool nonvisible;
    public GUIStyle clearbtn;
    public GUIStyle clearbtn1;
    public GUIStyle NEXTT;
	/// <summary>
	/// 1 while trains[1] is active and 2 while trains[0] is; Update rewrites it every frame.
	/// </summary>
	public static int t_id;
    public GUIStyle btn;
    public GUIStyle btn1;
    public bool cl;


    public GUIStyle nmoode;
    public GUIStyle nmoode1;
    public GUIStyle fog;
    public GUIStyle fog1;

    public GUIStyle rain;
    public GUIStyle rain1;


    //Effect id&variable

    public static int m_id;
    public GUIStyle dmode;
    public GUIStyle dmode1;
    public bool visible1;
    public bool nonvisible1;

    /// <summary>
    /// Holds 0, 1 or 2 as set by the weather buttons below. effects turns fog on for 1 and the rain
    /// object on for 2.
    /// </summary>
    public static int p_id;
	    // use this refernce to gameobject array to activate and dective the trains
    public GameObject[] trains;
    
	public Vector3 scale;
	public float originalWidth = 1280f;
    public float originalHeight = 800f;
	
	  public static bool change;
	 
	
	void Start(){
	cl=true;
	nonvisible=true;
	nonvisible1=false;
	visible1=false;
	visible=false;
	// Time.timeScale persists across scene loads, so this undoes a 0 left by a paused popup.
	Time.timeScale = 1.0f;
	change = false;
	}
	
	void Update() {

		Debug.Log("train id is = " + t_id);
	
	 // change is not modified between the two checks, so exactly one branch runs each frame.
	 // trains needs at least two elements.
	 if(!change){
	   trains[0].gameObject.SetActive (false);
	   trains[1].gameObject.SetActive (true);
	   
	   t_id = 1;
		    
	  }
	

		
	if(change){
	   trains[1].gameObject.SetActive (false);
	   trains[0].gameObject.SetActive (true);
	   t_id =2;
	  }
	 
	
	}
	
	void OnGUI(){
	
     scale.x = Screen.width / originalWidth;
     scale.y = Screen.height / originalHeight;
     scale.z = 1;
	 
	 var svMat = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
     GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
	
    GUI.DrawTexture(new Rect(0, 0, originalWidth, originalHeight),enjinelable);
	
	      // Both arrows just toggle change, so with two trains either arrow switches to the other
	      // train.
	      if (GUI.Button(new Rect(50, 370, 52, 52), string.Empty, btn))
            {
                change =!change ;
            }

            if (GUI.Button(new Rect(1200, 370, 52, 52), string.Empty, btn1))
            {
			change =!change ;
                
            }
	 
	  if (visible)
            {
                if (GUI.Button(new Rect(90, 150, 150, 150), string.Empty, dmode))
                {
                    Debug.Log("nitemod");
                    
                    m_id = 2;

                }
            }
            else
            {
                // From the start state (nonvisible true, visible false), pressing this plain
                // button clears nonvisible and toggles visible to true, so exactly one of the pair
                // is highlighted. Pressing the highlighted button only sets m_id again.
                if (GUI.Button(new Rect(90, 150, 150, 150), string.Empty, dmode1))
                {
                    nonvisible = false;
                    visible = !visible;
                    Debug.Log("nitemod");
                    m_id = 2;
                }
            }


            if (nonvisible)
            {
                if (GUI.Button(new Rect(280, 150, 150, 150), string.Empty, nmoode))
                {
                    Debug.Log("dayemod");
                    
                    m_id = 1;
                }
            }
            else
            {
                if (GUI.Button(new Rect(280, 150, 150, 150), string.Empty, nmoode1))
                {
                    visible = false;
                    nonvisible = !nonvisible;
                    Debug.Log("dayemod");
                    m_id = 1;
                }
            }

            // cl, visible1 and nonvisible1 mark which weather button is highlighted. The clear
            // button drops the other two highlights and sets m_id 1 and p_id 0. The plain fog and
            // rain buttons clear cl and the other highlight, then toggle their own on.
            if (cl)
            {
                if (GUI.Button(new Rect(680, 150, 150, 150), string.Empty, clearbtn))
                {
                    nonvisible1 = false;
                    visible1 = false;
                    m_id = 1;
                    p_id = 0;


                }
            }
            else
            {
                if (GUI.Button(new Rect(680, 150, 150, 150), string.Empty, clearbtn1))
                {
                    cl = true;
                    nonvisible1 = false;
                    visible1 = false;

                    m_id = 1;
                    p_id = 0;

                }
            }

            if (visible1)
            {

                if (GUI.Button(new Rect(830, 150, 150, 150), string.Empty, fog))
                {
                    Debug.Log("nitemod");
                    p_id = 2;
                }
            }
            else
            {
                if (GUI.Button(new Rect(830, 150, 150, 150), string.Empty, fog1))
                {
                    cl = false;
                    nonvisible1 = false;
                    visible1 = !visible1;
                    p_id = 2;

                }
            }

            if (nonvisible1)
            {

                if (GUI.Button(new Rect(980, 150, 150, 150), string.Empty, rain))
                {
                    Debug.Log("fooooooog");
                    p_id = 1;
                }
            }
            else
            {
                if (GUI.Button(new Rect(980, 150, 150, 150), string.Empty, rain1))
                {
                    cl = false;
                    visible1 = false;
                    nonvisible1 = !nonvisible1;
                    Debug.Log("dayemod");
                    p_id = 1;
                }
            }

            Debug.Log("particals id=" + p_id);


// Static fields keep their values across Application.LoadLevel, which is how the chosen ids reach
// later scenes.
if (GUI.Button(new Rect(1000, 715, 290, 70), string.Empty, NEXTT))
        {
            Application.LoadLevel("levelmenu");
        }

		
		        if (GUI.Button(new Rect(35, 715, 290, 70), string.Empty, back))
        {
			Application.LoadLevel("new_menu");
        }

		GUI.matrix = svMat; // restore matrix
	}
	
	}
