/*
 * Holds the static coun2 and counc2 counters that anklo1 raises and lowers, resetting them in both
 * Awake and Start. It judges the count when a Respawn-tagged collider leaves this trigger.
 */
using UnityEngine;

public class copytriggerwalatwo : MonoBehaviour
{

public static int coun2;
public  static int counc2;
	public bool mission1; //for positive popup (Mission Complete)
     public bool pooopup;   //for negative popup(Mission failed)
	 public GUIStyle font;
	
	void Awake(){
         
    coun2 = 0 ;
	counc2 = 0;
	pooopup = false;
    
   }
	// Use this for initialization
	void Start ()
    {
	 coun2 = 0 ;
	 counc2 = 0;
	 pooopup = false;
	}
	
    void OnTriggerEnter(Collider col)
    {
	
        if (col.transform.tag == "ptwo")
        {
		    collision2.thankx = false;
		    Debug.Log("couun2=" + coun2);
        }
       
        }
   
//Negative Popup

     void OnTriggerExit(Collider col){
	 
	  if(col.transform.tag =="Respawn"){
	 
		   // Exactly 2 counted passes; any other count, such as 1, raises overpop2.over2 and
		   // pauses.
		   if(coun2!=2){
		  
		   Debug.Log("coun2 is not equal to 2");
		      
			  overpop2.over2 = true;
    
              pause2.gamepause2= true;
			  
		   }else{
		      popups2.shown = false;
		      
		   }
	  
	 Debug.Log("Exit" + coun2);}
	 
	 }
	 
}
