/*
 * Checks the main menu and the horse selection through Do, judging results by printed console
 * text, saved preferences and which objects are active.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void Main_menu_links_open_play_shows_the_selection_and_back_quits()
    {
        string printed = Do("click More More", "click Rate rate", "click Fb fb");
        Assert.Contains("Chartboost.showMoreApps", printed);
        Assert.Contains("Application.OpenURL market://details?id=", printed);
        Assert.Contains("Application.OpenURL https://www.facebook.com/", printed);

        Do("click Play play");
        Assert.False(Showing("MainMenu") || Showing("Cam1"));
        Assert.True(Showing("Cam2") && Showing("Horse1") && Showing("UIRoot"));
        // The Play button is hidden once pressed, so a second click reports it as not showing.
        Assert.Contains("not showing", Do("click Play play"));

        // Escape in the selection returns to MenuScene; a second Escape, from the menu, sets
        // Application.quit.
        Do("key Escape");
        Assert.Equal("MenuScene", Application.loadedLevelName);
        Do("key Escape");
        Assert.True(Application.quit);
    }

    [Fact]
    public void Arrows_cycle_the_horses_and_the_camera_follows_the_chosen_one()
    {
        // LeftArrow from the first horse wraps to the last, giving SelectedAnimal 3 with Horse4,
        // so the index counts from zero.
        Do("click Play play", "click LeftArrow LeftArrow", "wait 0.1");
        Assert.Equal(3, PlayerPrefs.GetInt("SelectedAnimal"));
        Assert.True(Showing("Horse4") && Showing("Info4"));
        Assert.False(Showing("Horse1") || Showing("Info1"));

        // Two RightArrows from index 3 wrap through 0 to 1; the three-second wait lets Cam2 settle
        // 1 up and 3 behind Horse2, facing it.
        Do("click RightArrow RightArrow", "click RightArrow RightArrow", "wait 3");
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedAnimal"));
        Assert.True(Showing("Horse2") && Showing("Info2"));
        Assert.False(Showing("Horse1") || Showing("Horse3") || Showing("Horse4") || Showing("Info4"));
        var camera = Object("Cam2").transform;
        var horse = Object("Horse2").transform.position;
        Assert.True(Vector3.Distance(camera.position, horse + new Vector3(0, 1, -3)) < 0.01f);
        Assert.True(Vector3.Distance(camera.forward, (horse - camera.position).normalized) < 0.01f);
    }
}
