/*
 * Runs the main menu: on start it restores normal time speed and requests ads, Escape quits the
 * app, and button handlers swap in the dragon selection view or open external pages.
 */
using UnityEngine;
using ChartboostSDK;


public class MenuSceneScript : MonoBehaviour {

	public GameObject MenuScene;
	public GameObject dragonSlection;
	public GameObject Uiroot;


	public GameObject Cam1;
	public GameObject Cam2;

	void Start () {
		// Time.timeScale persists across scene loads, so it is reset here.
		Time.timeScale = 1.0f;

		Chartboost.cacheInterstitial(CBLocation.Default);
		Chartboost.showInterstitial(CBLocation.Default);
		Chartboost.cacheMoreApps(CBLocation.Default);
		Ads_Manager.ADMOB_INT_REQUEST();


	}
	void Update(){


		if(Input.GetKeyDown(KeyCode.Escape)){
				
			Application.Quit();


				}
		
		
		 
	}

	public void play(){

	

		// Only one of the two cameras stays active after switching.
		MenuScene.SetActive(false);
		Cam1.SetActive(false);
		Cam2.SetActive(true);
		dragonSlection.SetActive(true);
		Uiroot.SetActive(true);


		}
	
	public void More()
	{
		Chartboost.showMoreApps(CBLocation.Default);
	}
	public void rate(){
		
		Application.OpenURL("market://details?id=com.example.horseracingvirtual");
	}
	public void fb(){
		
		Application.OpenURL("https://www.facebook.com/examplestudio/");
	}

}
