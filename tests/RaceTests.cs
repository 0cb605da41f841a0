/*
 * Plays a race through Play.Race, then drives the countdown, run and jump buttons with timed
 * waits, checking animation clips, button speed, saved progress and the end panels. The run speed
 * is read from the RunButton's ETCButton axis, and the tests expect playerSpeed.health to match
 * it. Waits of three seconds after Start let the countdown end before any input. The RayAmuneHorse
 * counters are static, and the Play constructor resets them before each test.
 */
using UnityEngine;
using Xunit;

public class RaceTests : Play
{
    static float RunSpeed => Object("RunButton").GetComponent<ETCButton>().axis.speed;

    static string Clip(string name) => Object(name).GetComponent<Animation>().clip;

    [Fact]
    public void Countdown_shows_each_second_then_everything_starts_at_go()
    {
        Race();
        Do("click Start playstart");
        Assert.True(Showing("one") && !Showing("Goal") && !Showing("two"));
        Do("wait 1");
        Assert.True(Showing("two") && !Showing("three"));
        Do("wait 1");
        // AI horses stay inactive until go, three seconds after Start.
        Assert.True(Showing("three") && !Showing("go") && !Showing("AIHorse1"));
        Do("wait 1");
        Assert.True(Showing("go") && Showing("GameplayButtons") && Showing("Canvas"));
        // At go all seven AI horses and riders run, while the player horse only walks until the
        // run button is pressed.
        for (int k = 1; k <= 7; k++)
        {
            Assert.True(Showing("AIHorse" + k));
            Assert.Equal("runHorse", Clip("Rider" + k));
            Assert.True(Object("AIHorse" + k).GetComponent<JumpPointTrigger>().enabled);
        }
        Assert.Equal("horseWalk", Clip("Player"));
        Assert.True(Object("Player").GetComponent<HorseStartSpeed>().enabled);
    }

    [Fact]
    public void Holding_run_wins_and_stores_progress_once_time_stops()
    {
        Race();
        // Holding run from go for 22 seconds reaches the finish, and the speed stays at 30.
        Do("click Start playstart", "wait 3", "click RunButton move", "wait 22");
        Assert.Equal(30, RunSpeed);
        Assert.Equal(30, playerSpeed.health);
        Assert.True(Showing("CompletePanel") && !Showing("FailedPanel") && !Showing("Buttons"));
        Assert.Equal(1, PlayerPrefs.GetInt("opl"));
        // Finishing stops time and sound; Escape then opens no pause panel and shows no
        // interstitial.
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.DoesNotContain("Ads_Manager.ShowInterstitial", Do("key Escape", "wait 5"));
        Assert.False(Showing("PausePanel") || Showing("CompletePoint"));

        // Next loads Level2 and puts timeScale back to 1.
        Do("click Next Next", "wait 0.1");
        Assert.Equal("Level2", Application.loadedLevelName);
        Assert.True(Showing("Goal"));
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// Each row gives the level played, opl before, opl after and locii after: levels 8 and 5 raise
    /// opl to the level, level 2 leaves a higher opl of 9, and level 30 keeps 29.
    /// </summary>
    [Theory]
    [InlineData(8, 7, 8, 2)]
    [InlineData(5, 4, 5, 3)]
    [InlineData(2, 9, 9, 0)]
    [InlineData(30, 29, 29, 0)]
    public void Completing_a_level_records_opl_and_locii_by_level(int level, int opl, int storedOpl, int locii)
    {
        PlayerPrefs.SetInt("opl", opl);
        Race(level);
        Do("click Start playstart", "wait 3", "click RunButton move", "wait 20");
        Assert.True(Showing("CompletePanel"));
        Assert.Equal(storedOpl, PlayerPrefs.GetInt("opl"));
        Assert.Equal(locii, PlayerPrefs.GetInt("locii"));
    }

    [Fact]
    public void Never_running_loses_to_the_AI_horses_and_restart_clears_their_flags()
    {
        Race();
        // Without running, 45 seconds lets the AI horses finish first and nothing is stored.
        Do("click Start playstart", "wait 45");
        Assert.True(Showing("FailedPanel") && !Showing("CompletePanel"));
        Assert.Equal(0, PlayerPrefs.GetInt("opl"));
        Assert.Equal(1, RayAmuneHorse1.i);
        Assert.Equal(0, Time.timeScale);

        // Restart reloads Level1 and must clear the static counter and the pause flag, which
        // outlive a scene load.
        Do("click Restart Restart");
        Assert.Equal("Level1", Application.loadedLevelName);
        Assert.Equal(0, RayAmuneHorse1.i);
        Assert.False(GAMEStates.ispauseActive);
        Assert.True(Showing("Goal") && !Showing("FailedPanel"));
    }

    [Fact]
    public void AI_horses_run_jump_near_jump_points_and_flag_the_finish()
    {
        Race();
        // Four seconds is one second of running after the countdown, putting AIHorse1 near z 20;
        // half a second later it is jumping.
        Do("click Start playstart", "wait 4");
        var horse = Object("AIHorse1");
        Assert.InRange(horse.transform.position.z, 19, 21);
        Assert.Equal("horseRun", Clip("AIHorse1"));
        Do("wait 0.5");
        Assert.Equal("horseJump", Clip("AIHorse1"));
        Do("wait 20");
        // In the cases checked, each AI horse's i becomes its own number once it flags the finish.
        Assert.Equal(1, RayAmuneHorse1.i);
        Assert.Equal(4, RayAmuneHorse4.i);
        Assert.Equal(7, Object("AIHorse7").GetComponent<RayAmuneHorse7>().i);
    }

    [Fact]
    public void Player_horse_jumps_once_a_second_slows_on_the_patch_and_knocks_the_hurdle()
    {
        Race();
        // After a press, a release and 0.6 seconds the jump has ended but a new press is ignored;
        // another half second later a press jumps, so jumps come at most once a second.
        Do("click Start playstart", "wait 3", "click Jump JumpTouchpad", "click Jump endTouchPa", "wait 0.6");
        Assert.Equal("horseWalk", Clip("Player"));
        Do("click Jump JumpTouchpad");
        Assert.Equal("horseWalk", Clip("Player"));
        Do("wait 0.5", "click Jump JumpTouchpad");
        Assert.Equal("horseJump", Clip("Player"));

        // Five more seconds reach the patch where speed drops to 2; running there reaches only 6
        // to 8, and going idle leaves 4.
        Do("wait 5");
        Assert.Equal(2, RunSpeed);
        Assert.Equal(2, playerSpeed.health);
        Do("click RunButton move", "wait 3");
        Assert.InRange(RunSpeed, 6, 8);
        Assert.Equal(RunSpeed, playerSpeed.health);
        Do("click RunButton idle", "wait 5");
        Assert.Equal(4, RunSpeed);
        Assert.Equal(4, playerSpeed.health);

        // Beyond z 150 the player has struck Pipe1, which then becomes a solid, non-kinematic
        // body.
        Do("wait 5");
        Assert.True(Object("Player").transform.position.z > 150);
        var pipe = Object("Pipe1");
        Assert.False(pipe.GetComponent<Rigidbody>().isKinematic || pipe.GetComponent<BoxCollider>().isTrigger);
    }

    [Fact]
    public void Pause_button_and_back_pause_and_resume()
    {
        Race();
        Do("click Start playstart", "wait 3", "click Pause Pause");
        Assert.True(Showing("PausePanel") && !Showing("Buttons"));
        // After 1.1 seconds the pause has set timeScale and volume to 0; Resume and three seconds
        // bring both back to 1.
        Do("wait 1.1");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Do("click Resume Resume", "wait 3");
        Assert.True(Showing("Buttons") && !Showing("PausePanel"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        // Escape toggles the pause panel in both directions.
        Do("key Escape");
        Assert.True(Showing("PausePanel"));
        Do("key Escape");
        Assert.True(Showing("Buttons") && !Showing("PausePanel"));
    }

    [Fact]
    public void Menu_after_a_pause_starts_the_level_select_with_time_running()
    {
        Race();
        // Menu from a pause loads LevelsScene and must clear ispauseActive; Cam2 moving past x 3
        // after RightArrow shows time is running again.
        Do("click Pause Pause", "wait 2", "click Menu Menu");
        Assert.Equal("LevelsScene", Application.loadedLevelName);
        Assert.False(GAMEStates.ispauseActive);
        Do("click RightArrow RightArrow", "wait 2");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Object("Cam2").transform.position.x > 3);
        Assert.True(Showing("Go") && !Showing("MainMenu"));
        Do("key Escape");
        Assert.Equal("MenuScene", Application.loadedLevelName);
    }

    [Fact]
    public void Race_camera_follows_behind_and_above_the_player_facing_it()
    {
        // After five seconds of running, the Camera sits 3 up and 6 behind the player and faces it
        // within 0.05.
        Race();
        Do("click Start playstart", "wait 3", "click RunButton move", "wait 5");
        var camera = Object("Camera").transform;
        var player = Object("Player").transform.position;
        Assert.True(player.z > 50);
        Assert.True(Vector3.Distance(camera.position, player + new Vector3(0, 3, -6)) < 0.01f);
        Assert.True(Vector3.Distance(camera.forward, (player - camera.position).normalized) < 0.05f);
    }
}
