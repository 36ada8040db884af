using UnityEngine;

public class finalpopchecker2 : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
	  /// <summary>
	  /// A "ptwo" entry opens the success popup without checking the passenger count.
	  /// </summary>
	  void OnTriggerEnter(Collider col)
    {
        if (col.transform.tag == "ptwo")
        {
            copyfinalpop2.pop2 = true;
         }
    }
	  
}
