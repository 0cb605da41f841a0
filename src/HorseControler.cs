/*
 * Drives the player's horse speed and animations from touch buttons. While the race button is
 * held, Update raises the speed button's axis speed by 2 every timeincreaserace seconds and lowers
 * it by 2 after release, notifying playerSpeed each step. The static touched flag gates jumping: a
 * jump clears it and Update restores it one second later.
 */
using System.Collections;
using UnityEngine;

public class HorseControler : MonoBehaviour 
{
	public GameObject speedbtn;
	public Animation anim;
	public Animation anim2;
	public static bool touched;
	public static bool racebtnpess;
	private float  timestamp;
	public int i;
	public float timeincreaserace=1;
	void Start () 
	{
		touched = true;
		racebtnpess = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Time.time >= timestamp&&racebtnpess==true)
		{
			// Holding from 20 with a one-second step gives 22, 24, 26; the climb stops once speed
			// equals 30.
			if (speedbtn.GetComponent<ETCButton>().axis.speed != 30) 
			{
				speedbtn.GetComponent<ETCButton>().axis.speed=speedbtn.GetComponent<ETCButton>().axis.speed+2;
				playerSpeed.sethealth ();
			}
			timestamp = Time.time + timeincreaserace;
		}

		if(Time.time >= timestamp&&racebtnpess==false)
		{
			// Releasing from 10 gives 8, 6, 4, then stops, since 4 is not above 4.
			if (speedbtn.GetComponent<ETCButton>().axis.speed > 4) 
			{
				speedbtn.GetComponent<ETCButton>().axis.speed=speedbtn.GetComponent<ETCButton>().axis.speed-2;
				playerSpeed.leshealth ();
			}
			timestamp = Time.time + timeincreaserace;
		}

		if(!touched)
		{
			StartCoroutine ("waitforjump");
		}

	}
	public void move()
	{
		if(touched==true)
		{
			anim.CrossFade("horseRun");
			anim2.CrossFade("runHorse");
			racebtnpess=true;
		}
		// Pressing during a jump delays the run by one second through waitfrjumpcom.
		if(!touched)
		{
			StartCoroutine ("waitfrjumpcom");
		}
	}
	
	public void idle()
	{
		anim2.CrossFade("walkHorse",3f);
		anim.CrossFade("horseWalk",3f);
		racebtnpess = false;
	}

	public void JumpTouchpad()
	{
		if(touched==true)
		{
			anim.Play("horseJump");
			touched=false;
		}
	}
	public void endTouchPa()
	{
		StartCoroutine ("wait");
	}
	
	public void spinleft()
	{
		
	}
	public void spinRight()
	{
		
	}
	
	private IEnumerator wait()
	{
		yield return new WaitForSeconds (0.5f);
		anim.CrossFade("horseWalk",3f);
		
	}
	private IEnumerator waitforjump()
	{
		yield return new WaitForSeconds (1);
		touched=true;
	}
	private IEnumerator waitfrspeedup()
	{
		yield return new WaitForSeconds (5);
		speedbtn.GetComponent<ETCButton> ().axis.speed = 20;
	}
	private IEnumerator waitfrjumpcom()
	{
		yield return new WaitForSeconds (1);
		anim.CrossFade("horseRun");
		anim2.CrossFade("runHorse");
		racebtnpess=true;
	}
}
