/*
 * Checks the level select screen by sending click, wait and key commands through Do and testing
 * whether GameObject.Find still reaches an object, so Showing means the object is active in the
 * hierarchy. Each test begins from a fresh Program.Start run made by the Play constructor. Saved
 * progress is set through PlayerPrefs before the first command. The tests cover the mode carousel,
 * the lock panel's store links, unlocking by the opl and locii counters, and loading a level.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : Play
{
    [Fact]
    public void Go_modes_backs_carousel_lock_panel_and_store_links()
    {
        Do("click Play play", "click Go Go");
        Assert.False(Showing("HorseSelection") || Showing("RaceEnv") || Showing("Cam2"));
        Assert.True(Showing("LevelsMode") && Showing("st"));

        Do("click Right right");
        Assert.True(Showing("nd") && !Showing("st"));
        // Two more steps go nd, rd, st, so the carousel wraps after its three groups.
        Do("click Right right", "click Right right");
        Assert.True(Showing("st") && !Showing("rd"));

        // A fourth step from st lands on nd again, and its mode button opens the second group of
        // sub-levels alone.
        Do("click Right right", "click Mode2 mode2");
        Assert.True(Showing("SubLevels2"));
        Assert.False(Showing("SubLevels1") || Showing("SubLevels3") || Showing("LevelsMode"));
        Do("click Lock12 locked");
        Assert.True(Showing("AddPanel"));
        string printed = Do("click LoneSniper LoneSniper", "click CrocAttack CrocAttack", "click BankRobbers BankRobbers", "click Jail Jail");
        // Split gives one more piece than there are matches, so subtracting one counts the four
        // store links printed by OpenURL.
        Assert.Equal(4, printed.Split("Application.OpenURL market://details?id=").Length - 1);
        Do("click Cross cross");
        Assert.False(Showing("AddPanel"));

        // Each back button undoes one screen: sub-levels to modes, modes to the horse view with
        // Go, then out to the main menu.
        Do("click LastBack LastBack");
        Assert.True(Showing("LevelsMode") && !Showing("SubLevels2"));
        Do("click LBack LBack");
        Assert.True(Showing("RaceEnv") && Showing("Cam2") && Showing("Go"));
        Assert.False(Showing("LevelsMode") || Showing("HorseSelection"));

        Do("click Back Back");
        Assert.True(Showing("MainMenu"));
        Assert.False(Showing("UIRoot") || Showing("RaceEnv"));
    }

    [Fact]
    public void Right_after_left_moves_on_from_st()
    {
        // Left from nd returns to st, and the next Right must then move to nd, not skip ahead or
        // stay.
        Do("click Play play", "click Go Go", "click Right right", "click Left left");
        Assert.True(Showing("st") && !Showing("nd"));
        Do("click Right right");
        Assert.True(Showing("nd") && !Showing("st") && !Showing("rd"));
    }

    [Fact]
    public void Saved_progress_unlocks_levels_and_play_objects()
    {
        PlayerPrefs.SetInt("opl", 4);
        PlayerPrefs.SetInt("locii", 2);
        Do("click Play play", "wait 0.1");
        // With opl 4, Lock1 to Lock5 are hidden and Lock6 onward stay active, so level n is open
        // while n is at most opl plus one.
        for (int n = 1; n <= 30; n++)
        {
            Assert.Equal(n > 5, Object("Lock" + n).activeSelf);
        }
        Assert.True(Showing("Play1") && Showing("Play2"));
        Assert.False(Showing("Play3"));
        Do("click Go Go", "click Mode1 mode1");
        // Level6 lies under its active lock, so the click reports it as covered and no scene
        // loads.
        Assert.Contains("covered by Lock6", Do("click Level6 level6"));
        Assert.Equal("MenuScene", Application.loadedLevelName);
    }

    [Fact]
    public void A_level_button_loads_its_scene_and_shows_loading()
    {
        PlayerPrefs.SetInt("opl", 13);
        Do("click Play play", "click Go Go", "click Right right", "click Mode2 mode2");
        // Level4 belongs to the first group, which is hidden while SubLevels2 is open, so its
        // button cannot be clicked.
        Assert.Contains("not showing", Do("click Level4 level4"));
        var levelsScript = Object("LevelsScript").transform;
        Do("click Level14 level14");
        // The name and the build index must agree, so Level14 sits at index 14 of the build list.
        Assert.Equal("Level14", Application.loadedLevelName);
        Assert.Equal(14, Application.loadedLevel);
        Assert.True(levelsScript.FindChild("loading").gameObject.activeSelf);
        Assert.False(levelsScript.FindChild("Levels").gameObject.activeSelf);
    }
}
