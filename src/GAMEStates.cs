/*
 * Runs the race's flow: playstart plays a three-step countdown and then starts the horses, and
 * isfailed or isfinish queue a result panel. Update shows that panel after a short frame delay,
 * pauses time and sound while the static ispauseActive flag is set, and handles Escape. resetvalue
 * clears the shared static state before another scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GAMEStates : MonoBehaviour
{
	public Animation playeranim;
	public GameObject one;
	public GameObject two;
	public GameObject canvesbtn;
	public GameObject three;
	public GameObject go, horseai1, playerorse, horseai2, horseai3, horseai4,horseai5,horseai6,horseai7,Goal,Mainmenuscanves,
        gameplaybtns, horseai11, horseai22, horseai33, horseai44,horseai55,horseai66,horseai77,failed;
	/// <summary>
	/// Static, so it survives a scene load; resetvalue sets it back to false before the buttons
	/// load another scene.
	/// </summary>
	public static bool ispauseActive;
	private bool isfail, iscom;
	public Animation archer1,archer2,archer3,archer4,archer5,archer6,archer7;
	public int b;

	public GameObject pause,complete;

	public GameObject butttons;
	public GameObject loading;

	void Awake()
	{
		Ads_Manager.ADMOB_INT_REQUEST();
	}
	void Start ()
	{
		resultFrames = 0;
		Ads_Manager.ADMOB_INT_REQUEST();

	}

	/// <summary>
	/// Shows the countdown objects one at once, two at 1s, three at 2s and go at 3s, the same
	/// moment waitfrplay starts the race.
	/// </summary>
	public void playstart()
	{
		Goal.SetActive (false);
		one.SetActive (true);
		StartCoroutine ("waitfrplay");
		StartCoroutine ("twoo");
		StartCoroutine ("threee");
		StartCoroutine ("goo");
	}

	/// <summary>
	/// Zero means no result is pending; isfailed or isfinish set it to 1 and Update counts it up,
	/// so the panel appears 49 frames later, about 0.8 seconds at 60 frames per second.
	/// </summary>
	private int resultFrames;
	// Update is called once per frame
	void Update ()
	{
		if(resultFrames>0)
		{
			resultFrames++;
			if (resultFrames == 50) {
				resultFrames = 0;
				ispauseActive=true;
				if(isfail)
				{
					failed.SetActive (true);
				}
				if(iscom)
				{
					complete.SetActive (true);
				}

			}
		}
		// A coroutine starts on each paused frame; the first to finish one second of scaled time
		// sets timeScale to 0, after which the rest never finish.
		if(ispauseActive)
		{
			StartCoroutine ("waite");
			AudioListener.volume=0;
		}
		else{
			AudioListener.volume=1;
			Time.timeScale=1;
		}
		// Escape only acts while no result panel is showing: visible gameplay buttons mean the
		// game is running, so it pauses; otherwise it resumes.
		if (Input.GetKeyDown (KeyCode.Escape)&&!failed.activeSelf&&!complete.activeSelf) {
			if (butttons.activeSelf==true) {
				ispause (true);
			} else if (butttons.activeSelf==false) {
				ispause (false);
			}
		}
	}
	public void ispause(bool a)
	{
		if (a == true) {
			canvesbtn.SetActive (false);
			butttons.SetActive (false);
			pause.SetActive (true);
			ispauseActive=true;
		} else {
			canvesbtn.SetActive (true);
			butttons.SetActive (true);
			pause.SetActive (false);
			ispauseActive=false;
		}
	}
	private IEnumerator wait()
	{
		yield return new WaitForSeconds (3f);
		Ads_Manager.ShowInterstitial();
	}
	public void isfailed()
	{
		// The zero check lets only the first fail or finish in a race take effect, since
		// resultFrames stays nonzero until the panel shows.
		if(resultFrames==0)
		{
			canvesbtn.SetActive (false);
			butttons.SetActive (false);
			resultFrames=1;
			isfail=true;
			StartCoroutine ("wait");
		}
	}
    public void isfinish()
    {
        // These values are written on every call, before the zero check below, so a repeated
        // finish writes them again.
        if (Application.loadedLevelName == "Level4")
        {
            PlayerPrefs.SetInt("locii", 1);
        }
        if (Application.loadedLevelName == "Level8")
        {
            PlayerPrefs.SetInt("locii", 2);
        }
        if (Application.loadedLevelName == "Level5")
        {
            PlayerPrefs.SetInt("locii", 3);
        }
        if (resultFrames == 0)
        {
            // Keeps the highest build index finished in opl, skipping Level30; finishing index 6
            // with opl 4 stores 6, and finishing index 3 leaves 4.
            if(Application.loadedLevelName!="Level30")
            {
                if (PlayerPrefs.GetInt("opl") < Application.loadedLevel)
                {
                    PlayerPrefs.SetInt("opl", Application.loadedLevel);
                }
            }
            resultFrames = 1;
            StartCoroutine("wait");
            iscom = true;
            butttons.SetActive(false);
            canvesbtn.SetActive(false);
        }
    }
    public void resetvalue()
	{
		RayAmuneHorse1.i = 0;
		RayAmuneHorse2.i = 0;
		RayAmuneHorse3.i = 0;
		RayAmuneHorse4.i = 0;
		ispauseActive = false;
		loading.SetActive (true);
	}
	private IEnumerator waite()
	{
		yield return new WaitForSeconds (1);
		Time.timeScale=0;
	}
	private IEnumerator twoo()
	{
		yield return new WaitForSeconds (1);
		two.SetActive (true);
	}
	private IEnumerator threee()
	{
		yield return new WaitForSeconds (2);
		three.SetActive (true);
	}
	private IEnumerator goo()
	{
		yield return new WaitForSeconds (3);
		go.SetActive (true);
	}
	private IEnumerator wait2()
	{
		yield return new WaitForSeconds (1);
		Time.timeScale=1;
	}
	/// <summary>
	/// After the countdown, starts every horse's animation, shows the gameplay UI and enables the
	/// AI jump checks and the player's forward movement, so nothing moves before go appears.
	/// </summary>
	private IEnumerator waitfrplay()
	{
		yield return new WaitForSeconds (3);
		archer1.Play ("runHorse");
		archer2.Play ("runHorse");
		archer3.Play ("runHorse");
		archer4.Play ("runHorse");
		archer5.Play ("runHorse");
		archer6.Play ("runHorse");
		archer7.Play ("runHorse");
		playeranim.Play ("horseWalk");
		Mainmenuscanves.SetActive (true);
		gameplaybtns.SetActive (true);
		horseai1.SetActive (true);
		horseai2.SetActive (true);
		horseai3.SetActive (true);
		horseai4.SetActive (true);
		horseai5.SetActive (true);
		horseai6.SetActive (true);
		horseai7.SetActive (true);
		horseai11.GetComponent<JumpPointTrigger> ().enabled = true;
		playerorse.GetComponent<HorseStartSpeed> ().enabled = true;
		horseai22.GetComponent<JumpPointTrigger> ().enabled = true;
		horseai33.GetComponent<JumpPointTrigger> ().enabled = true;
		horseai44.GetComponent<JumpPointTrigger> ().enabled = true;
		horseai55.GetComponent<JumpPointTrigger> ().enabled = true;
		horseai66.GetComponent<JumpPointTrigger> ().enabled = true;
		horseai77.GetComponent<JumpPointTrigger> ().enabled = true;
	}
}
