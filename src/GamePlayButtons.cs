/*
 * Handlers for the in-race buttons, on the same object as GAMEStates: pause and resume go through
 * its ispause, and restart, menu, upgrade and next call resetvalue before loading a scene and
 * showing an interstitial ad. Start and Awake request ads ahead of use.
 */
using UnityEngine;

public class GamePlayButtons : MonoBehaviour {
	// Use this for initialization
	void Start ()
	{
		ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
		Ads_Manager.ADMOB_INT_REQUEST();
		ChartboostSDK.Chartboost.cacheRewardedVideo (ChartboostSDK.CBLocation.Default);

	}
	void Awake()
	{
		Ads_Manager.ADMOB_INT_REQUEST();

	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void Continue()
	{

	}
	public void Pause()
	{
		this.GetComponent<GAMEStates> ().ispause (true);
		ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
	}
	public void Resume()
	{
		ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);

		this.GetComponent<GAMEStates> ().ispause (false);
		AdController.initAdWithSectionId("YOUR_SECTION_ID",AdController.TYPE_DISPLAY);
		AdController.loadAd();
	}
	public void Restart()
	{
		this.GetComponent<GAMEStates>().resetvalue();
		Application.LoadLevel (Application.loadedLevelName);
		Ads_Manager.ShowInterstitial();

	}
	public void Menu ()
	{
		this.GetComponent<GAMEStates>().resetvalue();
		Application.LoadLevel ("LevelsScene");
		Ads_Manager.ShowInterstitial();

	}
	public void Upgrade()
	{
		this.GetComponent<GAMEStates>().resetvalue();
		Application.LoadLevel ("LevelsScene");
		Ads_Manager.ShowInterstitial();

	}
	public void Next()
	{
		this.GetComponent<GAMEStates>().resetvalue();
		// Loads the next build index, so levels must sit in build order; from index 5 it loads 6.
		Application.LoadLevel (Application.loadedLevel+1);
		Ads_Manager.ShowInterstitial();

	}
}
