// The game's scenes, built in code as the editor's scene files would hold them: an object for each
// field that GameManager uses, named after it, and what the code turns on starting off.
using SWS;
using UnityEngine;
using UnityEngine.UI;

public static class GameScene
{
    /// <summary>
    /// Each builder runs at the end of the frame whose LoadLevel named it, after the previous
    /// scene's objects are removed.
    /// </summary>
    public static void Register()
    {
        EngineLoop.RegisterScene("Loading", BuildLoading);
        EngineLoop.RegisterScene("Game", BuildGame);
        // MainMenu builds nothing, so after loading it Program finds no GameManager and its status
        // shows only the scene and the time scale.
        EngineLoop.RegisterScene("MainMenu", () => { });
    }

    static void BuildLoading()
    {
        loadingscene loading = Make("loading", true).AddComponent<loadingscene>();
        loading.levelName = "Game";
        loading.loadobj = Make("loading screen", true);
    }

    static void BuildGame()
    {
        // watchvideo goes on this same object because it finds GameManager with GetComponent when
        // a rewarded video finishes.
        GameObject manager = Make("GameManager", true);
        GameManager game = manager.AddComponent<GameManager>();
        manager.AddComponent<watchvideo>();
        manager.AddComponent<CLProgress>();

        // Add leaves each object active and sets only the component's enabled flag; Program
        // reports the timer only while timer_Text is enabled.
        game.mainCanvs = Add<Canvas>("mainCanvs", false);
        game.RccCanvs = Add<Canvas>("RccCanvs", false);
        game.timer_Text = Add<Text>("timer_Text", false);
        game.inst_Text = Add<Text>("inst_Text", true);
        game.ScoreText = Add<Text>("ScoreText", true);
        game.imageFade = Add<Image>("imageFade", false);
        game.imageFade.gameObject.SetActive(false);
        game.imageFade.gameObject.AddComponent<CanvasGroup>();

        // Each object is named after its field because Program's status lists, by name, every
        // GameObject field or array element that is active in the hierarchy.
        game.View = Make("View", true);
        game.TimerBar = Make("TimerBar", false);
        game.ScoreBar = Make("ScoreBar", false);
        game.mainCam = Make("mainCam", true);
        game.mainCam.AddComponent<VehicleCamera>();
        // Disabled, so EngineLoop skips its Update, which reads Target.position, while Target is
        // unset.
        game.mainCam.AddComponent<Cameraaa>().enabled = false;
        game.map = Make("map", false);
        game.map.AddComponent<MapCanvasController>();
        game.jostick = Make("jostick", false);
        game.jostick.AddComponent<EasyJoystick>().speed.y = 7;
        game.JoyStickSpedbtn = Make("JoyStickSpedbtn", false);
        game.pausebutton = Make("pausebutton", false);
        game.pause = Make("pause", false);
        game.game_Success = Make("game_Success", false);
        game.game_fail = Make("game_fail", false);
        // A child of game_fail: though active itself, it counts as active only while game_fail is.
        game.watchVideo = Make("watchVideo", true, game.game_fail.transform);
        game.instructionPopUp = Make("instructionPopUp", false);
        // Shown by the car's trigger and by the barriers, which are not among these scripts.
        game.sitCar = Make("sitCar", false);
        game.youLost = Make("youLost", false);
        game.toturial = Make("toturial", false);
        // Pages are added in order, so page i is child i of toturial.
        for (int page = 0; page < 5; page++) Make("page " + page, false, game.toturial.transform);

        game.player = new GameObject[2];
        game.Vehical = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            game.player[i] = Make("player[" + i + "]", false);
            game.player[i].AddComponent<Animator>();
            game.player[i].AddComponent<JoystickEvent>();
            game.player[i].AddComponent<Woman>();
            game.Vehical[i] = Make("Vehical[" + i + "]", false);
        }

        game.levels = new GameObject[10];
        game.LevelPositions = new GameObject[10];
        game.VehicalPositions = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            game.LevelPositions[i] = Make("LevelPositions[" + i + "]", false);
            // Level 3, for example, sits at (300, 0, 0) and its vehicle at (305, 0, 20).
            game.LevelPositions[i].transform.position = new Vector3(100 * i, 0, 0);
            game.VehicalPositions[i] = Make("VehicalPositions[" + i + "]", false);
            game.VehicalPositions[i].transform.position = new Vector3(100 * i + 5, 0, 20);
            game.levels[i] = Make("levels[" + i + "]", false);
            if (i == 0) BuildCutScene(game.levels[i].transform);
            else BuildRace(game.levels[i].transform);
        }
    }

    // Level 0: the cut scene's holder with its three shots, then what the level shows after it.
    static void BuildCutScene(Transform level)
    {
        // The holder starts inactive, so its two active shots are not active in the hierarchy
        // until it is turned on.
        Transform holder = Make("cut scene", false, level).transform;
        Make("train arriving", true, holder);
        Make("station", true, holder);
        Make("train leaving", false, holder).AddComponent<splineMove>().enabled = false;
        Make("platform", false, level);
        Make("road to the car", false, level);
        Make("parking", false, level);
    }

    // Levels 1 to 9: child 0 holds what sitting in the car turns on, child 1 is the train.
    static void BuildRace(Transform level)
    {
        // The nested Make runs first, so track becomes child 0 before train becomes child 1;
        // changing the order changes the indices.
        Make("race track", false, Make("track", true, level).transform);
        GameObject train = Make("train", true, level);
        train.AddComponent<splineMove>().enabled = false;
        // LooaAudio.Start looks up this object's AudioSource, and EngineLoop calls Start only once
        // the script is enabled on an active object.
        train.AddComponent<LooaAudio>().enabled = false;
        train.AddComponent<AudioSource>();
    }

    static GameObject Make(string name, bool active, Transform parent = null)
    {
        GameObject made = new GameObject(name);
        made.SetActive(active);
        made.transform.parent = parent;
        return made;
    }

    static T Add<T>(string name, bool enabled) where T : Behaviour
    {
        T component = Make(name, true).AddComponent<T>();
        component.enabled = enabled;
        return component;
    }
}
