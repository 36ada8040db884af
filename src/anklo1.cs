/*
 * Walks a character to target1 while option.stop is set, counts its arrival in the shared
 * copytriggerwalatwo counters and parents it to boggi2Number so it moves with that object. Once it
 * comes within 10 units of trainstoppoint it is marked arrived. It then takes itself off coun2 and
 * counc2 once, walks to target2 and unparents there. When coun2 is 0 or below, missioncomplete
 * raises copyfinalpop2.pop2 after a 2 second delay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class anklo1 : MonoBehaviour
{
	
	public Transform target1;
	public Transform target2;
	public Transform trainstoppoint;
	public Transform myTransform;
	/// <summary>
	/// oncecalled and desitnationendcount are one-shot guards, so each instance adds 1 and later
	/// subtracts 1 at most once. With two instances coun2 goes 0, 1, 2 and back to 0.
	/// </summary>
	public bool oncecalled = true;
	private bool desitnationendcount = true;
	public float moveSpeed = 3.0f;
	private Vector3 pos;
	public float distance;
	public float distance2;
	public bool closetotrains;
	
	public int move = Animator.StringToHash("Move_Walk225");
	public int idle = Animator.StringToHash("Idle_Combat_Shoulders");
	public bool destinationArrived;
	public GameObject boggi2Number;
	public Animator anim;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		this.desitnationendcount = true;
	    this.oncecalled = true;
		this.destinationArrived = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(option.stop){
		if(!destinationArrived){
				distance=(target1.position - transform.position).magnitude;
				distance2=(trainstoppoint.position - transform.position).magnitude;

					// This runs before the walk step, so reaching trainstoppoint ends the first
					// phase even while the character is parented and idle.
					if(distance2 < 10f){
					destinationArrived = true;
					}
					
					if(distance >= 2 ){
					anim.Play("Move_Walk");
					Vector3 dir = target1.position - transform.position; // direction vector to the target
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(dir), 3 * Time.deltaTime);
					transform.position += transform.forward * moveSpeed * Time.deltaTime;
					}else
					{
						if(oncecalled){
						copytriggerwalatwo.coun2++;
						copytriggerwalatwo.counc2++;
						oncecalled=false;
						}
						
						anim.Play("Idle_Combat_Shoulders");
						Parent(boggi2Number,this.gameObject);
					}
		}
		}else{
			
		}
		
		if(destinationArrived){
		if(copytriggerwalatwo.coun2<=0){
		Invoke("missioncomplete",2f);
		}
		distance=(target2.position - transform.position).magnitude;
					if(distance >= 1 ){
					
					if(desitnationendcount){
						copytriggerwalatwo.coun2--;
						copytriggerwalatwo.counc2--;
					    desitnationendcount = false;
					}
					
					  anim.Play("Move_Walk");
					Vector3 dir = target2.position - transform.position; // direction vector to the target
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(dir), 3 * Time.deltaTime);
					transform.position += transform.forward * moveSpeed * Time.deltaTime;
					}
					else
					{
						anim.Play("Idle_Combat_Shoulders");
						transform.parent =null;
					}
		}else{
			
		}
		
	}
	private void missioncomplete(){
	
	 copyfinalpop2.pop2 = true;
	}
	void Parent(GameObject parentOb, GameObject childOb)
    {
    childOb.transform.parent = parentOb.transform;
    }
}
