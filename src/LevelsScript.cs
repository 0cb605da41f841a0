/*
 * Drives a level-select menu. On start it hides entries of levels according to the saved "opl"
 * value, and every frame it shows Play1–Play3 according to the saved "locii" value. UI buttons
 * call its public methods to swap between menu panels. These methods only toggle GameObjects
 * assigned in the Inspector, so the visible screen depends on the order the buttons are pressed.
 * The levelN methods request the scene named LevelN, then hide the sub-level panels and show a
 * "loading" child found by name under this object. Back, LBack and the Escape key also call
 * Ads_Manager.ShowInterstitial.
 */
using UnityEngine;

public class LevelsScript : MonoBehaviour
{
    /// <summary>
    /// Play1, Play2 and Play3 are shown by Update once the saved "locii" value reaches 1, 2 and 3.
    /// Choosing level4, level10 or level18 also shows them.
    /// </summary>
    public GameObject Play1;
    public GameObject Play2;
    public GameObject Play3;
    public GameObject AddPanel;

    /// <summary>
    /// Start hides entries 0 through the saved "opl" value, inclusive, so the array needs at least
    /// one more entry than that value.
    /// </summary>
    public GameObject[] levels;

    /// <summary>
    /// Three pages that right() cycles in the order st, nd, rd and back to st. left() always
    /// returns to st.
    /// </summary>
    public GameObject st;
    public GameObject nd;
    public GameObject rd;

    public GameObject LevelsMode;
    public GameObject sbublevel1st;
    public GameObject sbublevel2;
    public GameObject sbublevel3;
    public GameObject maincam;
    /// <summary>
    /// Page index for right() and left(), kept between 0 and 2 between calls. It is a float, but it
    /// is only ever set to whole numbers, so the == tests in right() match exactly.
    /// </summary>
    public float count;

    public GameObject Cam;
    public GameObject raceenv;
    public GameObject HorseSlectn;
    public GameObject levelssMode;
    public GameObject BgGoals;
    public GameObject MainMenu;
    public GameObject MainMenuCanvas;
    public GameObject Bggoal;
    public GameObject bgLevels;
    public GameObject Uiroot;
    
    public GameObject Panel;

    public int i;
    /// <summary>
    /// Copy of the saved "locii" value, refreshed by Update every frame.
    /// </summary>
    public int b;
  
    void Start()
    {
        count=0f;
        // A saved value of N hides levels[0] through levels[N], which is N + 1 entries; with "opl"
        // at 2, entries 0, 1 and 2 are hidden. PlayerPrefs returns 0 for a missing key, so on a
        // first run levels[0] is still hidden.
        for (int opened = PlayerPrefs.GetInt("opl"), index = 0; index <= opened; index++)
        {
            levels[index].SetActive(false);
        }
        // Called once when the menu starts, before any of the methods below can call
        // Ads_Manager.ShowInterstitial.
        Ads_Manager.ADMOB_INT_REQUEST();
    }

    /// <summary>
    /// locked() shows AddPanel and cross() hides it again. Neither changes any saved value.
    /// </summary>
    public void locked() 
    {
        AddPanel.SetActive(true);
    }
    public void cross()
    {
        AddPanel.SetActive(false);
    }


    /// <summary>
    /// Each of these four methods opens a store page with Application.OpenURL through a market:
    /// link. None of them changes any state of this menu.
    /// </summary>
    public void LoneSniper()
    {
        Application.OpenURL("market://details?id=com.gartera.dev.lonesniperarmyshooterwinter");
    }

    public void CrocAttack()
    {
        Application.OpenURL("market://details?id=com.gartera.dev.crocodileattacksim");
    }

    public void BankRobbers()
    {
        Application.OpenURL("market://details?id=com.gartera.dev.bankrobbery.crime.scene");
    }

    public void Jail()
    {
        Application.OpenURL("market://details?id=com.gartera.dev.jail.breakout.prison");
    }
    
    
    void Update()
    {
        // Read every frame. A value of 1, 2 or 3 turns on its Play object and every earlier one, so
        // 3 shows Play1, Play2 and Play3.
        b = PlayerPrefs.GetInt("locii");
        if (b >= 1)
        {
            // Objects are only switched on here and never off, so a value that goes down later
            // leaves the higher Play objects showing.
            Play1.SetActive(true);
        }
        if (b >= 2)
        {
            Play2.SetActive(true);
        }
        // Only exactly 3 shows Play3; a value above 3 shows Play1 and Play2 but not Play3.
        if (b == 3)
        {
            Play3.SetActive(true);
        }

        // Escape returns to MenuScene. ShowInterstitial is called after the scene load is
        // requested, in the same frame.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("MenuScene");
            Ads_Manager.ShowInterstitial();
        }
    }
    /// <summary>
    /// mode1, mode2 and mode3 each hide LevelsMode and show exactly one of the three sub-level
    /// panels, hiding the other two. Switching straight from one mode to another therefore never
    /// leaves two sub-level panels showing.
    /// </summary>
    public void mode1()
    {
        LevelsMode.SetActive(false);
        sbublevel1st.SetActive(true);
        sbublevel2.SetActive(false);
        sbublevel3.SetActive(false);
    }
    public void mode2()
    {
        LevelsMode.SetActive(false);
        sbublevel2.SetActive(true);
        sbublevel1st.SetActive(false);
        sbublevel3.SetActive(false);
    }
    public void mode3()
    {
        LevelsMode.SetActive(false);
        sbublevel2.SetActive(false);
        sbublevel1st.SetActive(false);
        sbublevel3.SetActive(true);
    }

    /// <summary>
    /// Steps forward through the three pages. From count 0, the first call makes it 1 and shows nd,
    /// and the second makes it 2 and shows rd. The third makes it 3, shows st and resets it to 0,
    /// so the cycle wraps.
    /// </summary>
    public void right()
    {
        count++;
        if (count == 1)
        {
            st.SetActive(false);
            nd.SetActive(true);
            rd.SetActive(false);
        }
        if (count == 2)
        {
            st.SetActive(false);
            nd.SetActive(false);
            rd.SetActive(true);
        }
        if (count == 3)
        {
            st.SetActive(true);
            nd.SetActive(false);
            rd.SetActive(false);
            count = 0;
        }
    }
    /// <summary>
    /// Goes straight to the first page from any page rather than one page back. It resets count, so
    /// the next right() shows nd.
    /// </summary>
    public void left()
    {
        count = 0;
        st.SetActive(true);
        nd.SetActive(false);
        rd.SetActive(false);
    }
    /// <summary>
    /// Returns from a sub-level panel by showing levelssMode. This is a separate field from
    /// LevelsMode, which mode1–mode3 hide, so the Inspector decides whether both refer to the same
    /// object.
    /// </summary>
    public void LastBack()
    {
        levelssMode.SetActive(true);
        sbublevel1st.SetActive(false);
        sbublevel2.SetActive(false);
        sbublevel3.SetActive(false);
    }


    /// <summary>
    /// Leaves the level menu for the main menu canvas, turning the race environment and maincam
    /// back on and hiding all sub-level panels. ShowInterstitial is called only after the panels
    /// are switched.
    /// </summary>
    public void LBack()
    {
        raceenv.SetActive(true);
        HorseSlectn.SetActive(false);
        MainMenuCanvas.SetActive(true);
        maincam.SetActive(true);
        levelssMode.SetActive(false);
        sbublevel1st.SetActive(false);
        sbublevel2.SetActive(false);
        sbublevel3.SetActive(false);
        Ads_Manager.ShowInterstitial();
    }

    /// <summary>
    /// Returns to the main menu with the race environment, horse selection and both backgrounds
    /// hidden. Unlike LBack, it turns Uiroot off and leaves maincam and the sub-level panels as
    /// they are.
    /// </summary>
    public void Back() 
    {
        Uiroot.SetActive(false);
        MainMenu.SetActive(true);
        MainMenuCanvas.SetActive(true);
        HorseSlectn.SetActive(false);
        BgGoals.SetActive(false);
        bgLevels.SetActive(false);
        raceenv.SetActive(false);
        Ads_Manager.ShowInterstitial();       
    }

    /// <summary>
    /// Moves from horse selection to the mode list, turning off the race environment and Cam.
    /// </summary>
    public void Go()
    {

        raceenv.SetActive(false);
        levelssMode.SetActive(true);
        HorseSlectn.SetActive(false);
        Cam.SetActive(false);
    }

    /// <summary>
    /// Pattern shared by the level methods: request the scene by name, then hide SubLevels1–3 and
    /// show "loading". FindChild looks only at direct children of this object with that exact name,
    /// so all four children must exist or the .gameObject access throws. A scene named LevelN must
    /// be in the build's scene list for LoadLevel to find it.
    /// </summary>
    public void level1()
    {
        Application.LoadLevel("Level1");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
        
    }

    public void level2()
    {

        Application.LoadLevel("Level2");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level3()
    {

        Application.LoadLevel("Level3");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level4()
    {
        Application.LoadLevel("Level4");
        // Choosing level 4 also shows Play1 here, whatever the saved "locii" value that Update
        // reads.
        Play1.SetActive(true);
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level5()
    {
      
        Application.LoadLevel("Level5");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level6()
    {
        Application.LoadLevel("Level6");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level7()
    {
        Application.LoadLevel("Level7");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level8()
    {
        Application.LoadLevel("Level8");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level9()
    {
        Application.LoadLevel("Level9");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level10()
    {
        // Shows Play2 before the load is requested, as level4 does for Play1.
        Play2.SetActive(true);
        Application.LoadLevel("Level10");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level11()
    {
        Application.LoadLevel("Level11");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level12()
    {
        Application.LoadLevel("Level12");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level13()
    {
        Application.LoadLevel("Level13");
        transform.FindChild ("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level14()
    {
        Application.LoadLevel("Level14");
        // Unlike the other level methods, this one hides a single child named "Levels" instead of
        // SubLevels1–3, so a direct child with that name must exist.
        transform.FindChild("Levels").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level15()
    {
        Application.LoadLevel("Level15");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level16()
    {
        Application.LoadLevel("Level16");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level17()
    {
        Application.LoadLevel("Level17");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level18()
    {
        // Shows Play3, the last of the three Play objects that a level method switches on.
        Play3.SetActive(true);
        Application.LoadLevel("Level18");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level19()
    {
        Application.LoadLevel("Level19");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level20()
    {
        Application.LoadLevel("Level20");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level21()
    {
        Application.LoadLevel("Level21");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level22()
    {
        Application.LoadLevel("Level22");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level23()
    {
        Application.LoadLevel("Level23");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level24()
    {
        Application.LoadLevel("Level24");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level25()
    {
        Application.LoadLevel("Level25");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level26()
    {
        Application.LoadLevel("Level26");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level27()
    {
        Application.LoadLevel("Level27");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level28()
    {
        Application.LoadLevel("Level28");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level29()
    {
        Application.LoadLevel("Level29");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

    public void level30()
    {
        // Level30 is the highest scene name requested here. Adding a level means a new method with
        // this same body and the next scene name.
        Application.LoadLevel("Level30");
        transform.FindChild("SubLevels1").gameObject.SetActive(false);
        transform.FindChild("SubLevels2").gameObject.SetActive(false);
        transform.FindChild("SubLevels3").gameObject.SetActive(false);
        transform.FindChild("loading").gameObject.SetActive(true);
    }

}
