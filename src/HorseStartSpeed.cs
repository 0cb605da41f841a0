/*
 * Moves the player's horse forward at the static movespeed, in units per second along local
 * userDirection. At CompletePoint it fails the race if any RayAmuneHorse counter holds its
 * matching value; otherwise it finishes. A Slow-tagged collision drops the speed button to 2.
 */
using UnityEngine;

public class HorseStartSpeed : MonoBehaviour {

	public GameObject speedbtn;
	public GAMEStates states;
	public int i;

	public static int movespeed =8;
	public Vector3 userDirection = Vector3.forward;

	void Start () 
	{
		i = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Translate (userDirection * movespeed * Time.deltaTime);
	}
	void OnTriggerEnter(Collider  col)
	{
		if(col.gameObject.name=="CompletePoint")
		{
			print("completw");
			if (RayAmuneHorse1.i == 1 || RayAmuneHorse2.i == 2 || RayAmuneHorse3.i == 3 || RayAmuneHorse4.i == 4) {
				states.isfailed ();
			} else {
				states.isfinish ();
				// Removing the point stops a second entry from calling isfinish again.
				Destroy (col.gameObject);
			}
		}

	}
	void OnCollisionEnter(Collision col)
	{
		if(col.collider.tag=="Slow")
		{
			i=1;
			print("slowww");
			if (i == 1) {
				speedbtn.GetComponent<ETCButton> ().axis.speed = 2;
				playerSpeed.leshealthq ();
				i = 2;
			}
		}
	}

}
