// The scenes of the build list, built in code in their plainest working form: the objects the
// scripts look up by name, each inspector field pointed at an object, panels showing or hidden as a
// scene starts. Unity scenes are not on this machine; see README.md.
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Engine.Load calls this with the scene's name. "LevelsScene" also starts with "Level", so it
    /// must be tested before the race case. Every Level1 to Level30 gets the same Race layout, and
    /// any other name builds nothing.
    /// </summary>
    public static void Build(string name)
    {
        if (name == "MenuScene" || name == "LevelsScene")
        {
            Menu(name == "MenuScene");
        }
        else if (name.StartsWith("Level"))
        {
            Race();
        }
    }

    /// <summary>
    /// The GameObject constructor adds the object to Engine.objects, so objects are listed in the
    /// order they are made. Where names repeat, GameObject.Find returns the first one that is
    /// showing. The position is a world position, because moving a parent here does not move its
    /// children.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0, float z = 0)
    {
        var made = new GameObject(name);
        made.transform.SetParent(parent?.transform);
        made.transform.position = new Vector3(x, y, z);
        made.SetActive(active);
        return made;
    }

    static GameObject Button(string name, GameObject parent, GameObject target, bool active = true)
    {
        var button = Make(name, parent, active);
        button.AddComponent<Tap>().target = target;
        return button;
    }

    /// <summary>
    /// The field must be a public field of exactly that name. Otherwise GetField gives null and the
    /// call throws.
    /// </summary>
    static void Set(object script, string field, object value)
    {
        script.GetType().GetField(field).SetValue(script, value);
    }

    /// <summary>MenuScene, or without the main menu's script and showing the selection, LevelsScene.</summary>
    static void Menu(bool withMenu)
    {
        // MenuScene shows MainMenu and Cam1. LevelsScene instead shows Cam2, RaceEnv and UIRoot,
        // with the horse selection under UIRoot.
        var canvas = Make("MainMenuCanvas");
        var mainMenu = Make("MainMenu", canvas, withMenu);
        var cam1 = Make("Cam1", null, withMenu, 0, 2, -8);
        var cam2 = Make("Cam2", null, !withMenu, 0, 1, -3);
        var raceEnv = Make("RaceEnv", null, !withMenu);
        var uiRoot = Make("UIRoot", null, !withMenu);
        var selection = Make("HorseSelection", uiRoot);
        var levelsObject = Make("LevelsScript", uiRoot);

        var smoothCam = cam2.AddComponent<SmoothCam>();
        // The engine's frame never calls Reset, so it is called here by hand before the fields are
        // set.
        smoothCam.Reset();
        // Horse1 to Horse4 stand at x 0, 4, 8 and 12.
        smoothCam.selectAnimal = Enumerable.Range(1, 4).Select(k => Make("Horse" + k, raceEnv, true, 4 * (k - 1))).ToArray();
        var infos = Enumerable.Range(1, 4).Select(k => Make("Info" + k, selection)).ToArray();
        (smoothCam.dragon1, smoothCam.d2, smoothCam.d3, smoothCam.d4) = (infos[0], infos[1], infos[2], infos[3]);
        // The arrows target Cam2, so their clicks go to SmoothCam.
        Button("RightArrow", raceEnv, cam2);
        Button("LeftArrow", raceEnv, cam2);
        Button("Go", raceEnv, levelsObject);
        Button("Back", raceEnv, levelsObject);

        if (withMenu)
        {
            // Only MenuScene gets this script. Its four buttons target MainMenu itself.
            var menu = mainMenu.AddComponent<MenuSceneScript>();
            (menu.MenuScene, menu.dragonSlection, menu.Uiroot, menu.Cam1, menu.Cam2) = (mainMenu, raceEnv, uiRoot, cam1, cam2);
            foreach (var button in new[] { "Play", "More", "Rate", "Fb" })
            {
                Button(button, mainMenu, mainMenu);
            }
        }

        var levels = levelsObject.AddComponent<LevelsScript>();
        // LevelsMode starts hidden, and one object fills both mode fields.
        var mode = Make("LevelsMode", levelsObject, false);
        (levels.LevelsMode, levels.levelssMode) = (mode, mode);
        (levels.st, levels.nd, levels.rd) = (Make("st", mode), Make("nd", mode, false), Make("rd", mode, false));
        // Mode2 and Mode3 sit under the hidden nd and rd, so Find cannot reach them until those
        // are shown.
        Button("Mode1", levels.st, levelsObject);
        Button("Mode2", levels.nd, levelsObject);
        Button("Mode3", levels.rd, levelsObject);
        foreach (var button in new[] { "Right", "Left", "LBack" })
        {
            Button(button, mode, levelsObject);
        }
        Make("Levels", levelsObject);
        var groups = Enumerable.Range(1, 3).Select(g => Make("SubLevels" + g, levelsObject, false)).ToArray();
        (levels.sbublevel1st, levels.sbublevel2, levels.sbublevel3) = (groups[0], groups[1], groups[2]);
        levels.levels = new GameObject[30];
        for (int n = 1; n <= 30; n++)
        {
            // Levels go ten to a group: n = 15 gives (15 − 1) / 10 = 1, so Level15 goes to
            // SubLevels2. The levels array holds each Lock, not the Level button under it, and
            // while a Lock is active it covers its Level.
            var level = Button("Level" + n, groups[(n - 1) / 10], levelsObject);
            levels.levels[n - 1] = Button("Lock" + n, level, levelsObject);
        }
        foreach (var group in groups)
        {
            // The three LastBack buttons share a name, so a click reaches the one under the first
            // group that is showing.
            Button("LastBack", group, levelsObject);
        }
        Make("loading", levelsObject, false);
        (levels.Play1, levels.Play2, levels.Play3) = (Make("Play1", levelsObject, false), Make("Play2", levelsObject, false), Make("Play3", levelsObject, false));
        levels.AddPanel = Make("AddPanel", levelsObject, false);
        foreach (var button in new[] { "Cross", "LoneSniper", "CrocAttack", "BankRobbers", "Jail" })
        {
            Button(button, levels.AddPanel, levelsObject);
        }
        (levels.BgGoals, levels.Bggoal, levels.bgLevels, levels.Panel) =
            (Make("BgGoals", levelsObject), Make("Bggoal", levelsObject), Make("bgLevels", levelsObject), Make("Panel", levelsObject));
        (levels.maincam, levels.Cam, levels.raceenv, levels.HorseSlectn) = (cam2, cam2, raceEnv, selection);
        (levels.MainMenu, levels.MainMenuCanvas, levels.Uiroot) = (mainMenu, canvas, uiRoot);
    }

    /// <summary>Level1 to Level30: one layout, the race run along z with the finish 400 units ahead.</summary>
    static void Race()
    {
        // The panel buttons below target GameManager, so their clicks go to GAMEStates and
        // GamePlayButtons.
        var manager = Make("GameManager");
        var states = manager.AddComponent<GAMEStates>();
        manager.AddComponent<GamePlayButtons>();
        states.Goal = Make("Goal");
        Button("Start", states.Goal, manager);
        (states.one, states.two, states.three, states.go) = (Make("one", null, false), Make("two", null, false), Make("three", null, false), Make("go", null, false));
        var canvas = Make("Canvas", null, false);
        (states.canvesbtn, states.Mainmenuscanves) = (canvas, canvas);
        states.butttons = Make("Buttons");
        Button("Pause", states.butttons, manager);
        // RunButton sits under the hidden GameplayButtons. Its ETCButton does not run until that
        // panel is shown, because the engine only runs scripts whose objects are showing.
        states.gameplaybtns = Make("GameplayButtons", states.butttons, false);
        var run = Make("RunButton", states.gameplaybtns);
        var runButton = run.AddComponent<ETCButton>();
        // Moving at 4 units a second, the player needs 100 s of scaled time to reach the finish at
        // z 400. The gauge's Start copies this 4 into playerSpeed.health.
        runButton.axis.speed = 4;
        var controler = run.AddComponent<HorseControler>();
        controler.speedbtn = run;
        // Jump targets RunButton, so its clicks go to HorseControler.
        Button("Jump", states.gameplaybtns, run);
        Make("SpeedGauge", canvas).AddComponent<playerSpeed>().speedbtn = run;

        states.pause = Make("PausePanel", null, false);
        states.complete = Make("CompletePanel", null, false);
        states.failed = Make("FailedPanel", null, false);
        // Restart and Menu appear under more than one panel, so a click reaches the copy under the
        // first panel that is showing.
        foreach (var (panel, buttons) in new[] { (states.pause, "Resume Restart Menu"), (states.complete, "Next Restart Menu Upgrade"), (states.failed, "Restart Menu Upgrade") })
        {
            foreach (var button in buttons.Split(' '))
            {
                Button(button, panel, manager);
            }
        }
        states.loading = Make("loading", null, false);

        var player = Make("Player");
        states.playerorse = player;
        states.playeranim = controler.anim = player.AddComponent<Animation>();
        controler.anim2 = Make("PlayerRider", player, true, 0, 1).AddComponent<Animation>();
        // HorseStartSpeed starts disabled, so the engine gives it no Start or Update until it is
        // enabled.
        var start = player.AddComponent<HorseStartSpeed>();
        (start.enabled, start.speedbtn, start.states) = (false, run, states);
        // ETCButton moves the player along its own rotation. With the identity rotation, that is
        // straight along +z.
        runButton.target = player.transform;
        player.AddComponent<BoxCollider>().size = new Vector3(1, 2, 2);
        // The tag is matched as spelled. The two pipes stand at x −0.3 and 0.3, level with the
        // hurdle at z 150.
        var hurdle = Make("Hurdle", null, true, 0, 0, 150);
        hurdle.tag = "Hardel";
        hurdle.AddComponent<BoxCollider>().isTrigger = true;
        player.AddComponent<HorseHrdelTrigger>().pipes = new[] { -0.3f, 0.3f }.Select((x, k) =>
        {
            var pipe = Make("Pipe" + (k + 1), hurdle, true, x, 1, 150);
            pipe.AddComponent<Rigidbody>();
            pipe.AddComponent<BoxCollider>().isTrigger = true;
            return pipe;
        }).ToArray();
        // The Slow box at z 60 is solid, not a trigger.
        var slow = Make("Slow", null, true, 0, 0, 60);
        slow.tag = "Slow";
        slow.AddComponent<BoxCollider>().size = new Vector3(1, 1, 2);
        // The finish is a trigger 20 units wide at z 400.
        var finish = Make("CompletePoint", null, true, 0, 0, 400);
        var finishBox = finish.AddComponent<BoxCollider>();
        (finishBox.isTrigger, finishBox.size) = (true, new Vector3(20, 10, 1));

        // The camera follows the player from 6 units behind and 3 units up.
        var camera = Make("Camera", null, true, 0, 3, -6).AddComponent<SmoothCam1>();
        (camera.target, camera.distance, camera.height, camera.positionDamping, camera.rotationDamping) = (player.transform, 6, 3, 60, 360);

        // JumpPoint1 to JumpPoint11 lie at z 30, 60, and so on up to 330.
        var points = Enumerable.Range(1, 11).Select(n => Make("JumpPoint" + n, null, true, 0, 0, 30 * n).transform).ToArray();
        float[] lanes = { 1.5f, -1.5f, 3, -3, 4.5f, -4.5f, 6 };
        for (int k = 1; k <= 7; k++)
        {
            // AIHorse k takes lane x = lanes[k − 1], so AIHorse3 runs at x 3. Every AI horse
            // starts hidden.
            var horse = Make("AIHorse" + k, null, false, lanes[k - 1]);
            horse.AddComponent<RacingHorseSpeed>();
            // RayAmuneHorse1 to RayAmuneHorse7 are looked up by name in the assembly that holds
            // GAMEStates. A missing name gives null, and adding a null type throws.
            horse.AddComponent(typeof(GAMEStates).Assembly.GetType("RayAmuneHorse" + k));
            var jumps = horse.AddComponent<JumpPointTrigger>();
            (jumps.enabled, jumps.anim, jumps.CompletePoint) = (false, horse.AddComponent<Animation>(), finish.transform);
            for (int n = 1; n <= 11; n++)
            {
                Set(jumps, "jumpdistance" + n, points[n - 1]);
            }
            // Each horse fills two fields: for k = 3, both horseai3 and horseai33.
            Set(states, "horseai" + k, horse);
            Set(states, "horseai" + k + k, horse);
            Set(states, "archer" + k, Make("Rider" + k, horse, true, lanes[k - 1], 1).AddComponent<Animation>());
        }
    }
}
