/*
 * Shows the mission-success popup once the static pop2 flag is raised, for example by anklo1 when
 * coun2 drops to 0 or below. While it is open it hides the horn, popups2 and station2 HUDs,
 * freezes time, marks the game over and pauses, and schedules one interstitial advert. It offers
 * menu, restart and next buttons. Menu and next advance the saved level through NextLevel before
 * loading a scene; restart reloads gameplay without advancing.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class copyfinalpop2 : MonoBehaviour
{
    public static bool pop2;
	public Vector3 scale;
	
	public float originalWidth = 1024f;
    public float originalHeight = 768f;
	
	
	
	
	public Texture missionsuccess;
	public GUIStyle menu;
	public GUIStyle next3;
	public GUIStyle restart;
	private bool adshow2 = true;
	private float adtime;

	
	void Start()
	{
	adshow2 = true;
	  pop2 = false;
	  
	}
	void showinterstitial(){
  
	ConsoliAds.Instance.ShowInterstitial(0);
  }
	
	 void OnGUI()
	 {
	 scale.x = Screen.width / originalWidth;
     scale.y = Screen.height / originalHeight;
     scale.z = 1;
	 
	 var svMat = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
     GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
	 
		
	 if(pop2){
       horn.shown = false;
	   
	    popups2.shown = false;
		
		station2.shown = false;
		
		// adshow2 makes the advert get scheduled only once, although OnGUI repeats every frame
		// while the popup is open. Time is frozen below, so the 1 s delay runs on unscaled time.
		if(adshow2){
      adtime = Time.unscaledTime + 1f;
      adshow2 =false;
    }
    else if(adtime > 0 && Time.unscaledTime >= adtime){
      adtime = 0;
      showinterstitial();
    }
	   
		
		
	   Acceleration.on = false;
	   
	   counter.gameover = true;
	   
       collision2.thanks = false; 
	   
       pause2.gamepause2 = true;
		// This is set on every GUI pass while pop2 holds. Time.timeScale persists across scene
		// loads; enjineselection and failsuccess set it back to 1 in Start.
		Time.timeScale=0; 
	   
       GUI.DrawTexture(new Rect(originalWidth/2-280, originalHeight/2-290, 561, 581), missionsuccess);
            
     
            // Button rectangles are in the 1024 by 768 layout space and are scaled by GUI.matrix.
            if (GUI.Button(new Rect(380, 230, 321, 95), string.Empty, menu))
            {
                NextLevel();
	            Application.LoadLevel("new_menu");
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
            }

            //Restart button
            if (GUI.Button(new Rect(380, 380, 321, 95), string.Empty, restart))
            {
	            Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
	            Application.LoadLevel("gameplay");
            }

            //Next level button
            if (GUI.Button(new Rect(380, 530, 321, 95), string.Empty, next3))
            {
	            NextLevel();
				 Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
	            Application.LoadLevel("gameplay");
            }
    }
	 
	 GUI.matrix = svMat; // restore matrix
    }

	 /// <summary>
	 /// Moves both saved keys one level past levelcompleted, capped at 8, and wraps to 1 once
	 /// currentlevel has reached 8. For example, currentlevel 3 with levelcompleted 3 gives 4 and
	 /// 4, and currentlevel 8 gives 1 and 1. With levelcompleted 0 or unset, GetInt returns 0 and
	 /// nothing changes.
	 /// </summary>
	 void NextLevel()
        {
        if (PlayerPrefs.GetInt("currentlevel") >= 8)
        {
        PlayerPrefs.SetInt("currentlevel", 1);
        PlayerPrefs.SetInt("levelcompleted", 1);
        }

        else if (PlayerPrefs.GetInt("levelcompleted") >= 7)
        {
        PlayerPrefs.SetInt("currentlevel", 8);
        PlayerPrefs.SetInt("levelcompleted", 8);
        }

        else if (PlayerPrefs.GetInt("levelcompleted") >= 6)
        {
        PlayerPrefs.SetInt("currentlevel", 7);
        PlayerPrefs.SetInt("levelcompleted", 7);
        }

        else if (PlayerPrefs.GetInt("levelcompleted") >= 5)
        {
        PlayerPrefs.SetInt("currentlevel", 6);
        PlayerPrefs.SetInt("levelcompleted", 6);
        }

        else if (PlayerPrefs.GetInt("levelcompleted") >= 4)
        {
        PlayerPrefs.SetInt("currentlevel", 5);
        PlayerPrefs.SetInt("levelcompleted", 5);
        }

        else if (PlayerPrefs.GetInt("levelcompleted") >= 3)
        {
        PlayerPrefs.SetInt("currentlevel", 4);
        PlayerPrefs.SetInt("levelcompleted", 4);
        }

        else if (PlayerPrefs.GetInt("levelcompleted") >= 2)
        {
        PlayerPrefs.SetInt("currentlevel", 3);
        PlayerPrefs.SetInt("levelcompleted", 3);
        }

        else if (PlayerPrefs.GetInt("levelcompleted") >= 1)
        {
        PlayerPrefs.SetInt("currentlevel", 2);
        PlayerPrefs.SetInt("levelcompleted", 2);
        }
        }
}
