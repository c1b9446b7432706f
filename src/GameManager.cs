/*
 * Runs one level of a race-against-the-train scene. Start reads the saved level and score, places
 * the selected character and vehicle, and then either plays the level 0 cutscene and tutorial or
 * shows an instruction popup. Update counts the timer down each frame and fails the level at zero.
 * When Success is raised, Update starts an interstitial-ad coroutine and calls LevelComplete,
 * which shows the success panel after a delay. Public methods serve as UI handlers that start,
 * pause, resume, restart or leave the level, saving score and progress to PlayerPrefs.
 * Time.timeScale acts as the shared pause switch: popups set it to 0 and resume paths set it back
 * to 1.
 */
using admob;
using Heyzap;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Advertisements;
using ChartboostSDK;
using SWS;

public class GameManager : MonoBehaviour
{
    public Canvas mainCanvs;
    public GameObject[] Tracks;
    public GameObject View;
    public GameObject TimerBar;
    public GameObject ScoreBar;
    public GameObject[] player;
    public GameObject[] player2;
    public GameObject  enemyPlayer;
    public GameObject[] Vehical;
    public Canvas RccCanvs;
    public GameObject EnemyVehical;
    public GameObject mainCam;
    public GameObject jostick,JoyStickSpedbtn;
    public GameObject sitCar, toturial;
    public GameObject game_Success, game_fail, watchVideo,pause,pausebutton;
    public GameObject[] LevelPositions, VehicalPositions;
    public GameObject instructionPopUp, cheatingIns,youLost;
    public GameObject map;
    public Text timer_Text;
    /// <summary>
    /// Seconds left in the countdown. Start sets it per level, ExtraTime resets it to 40, and
    /// Update subtracts scaled time from it each frame.
    /// </summary>
    public float set_time;
    public GameObject[] levels;
    /// <summary>
    /// Index of the current level. Start loads it from the "Quest" PlayerPrefs key, and it indexes
    /// levels, LevelPositions and VehicalPositions, so each array needs at least Level + 1 entries.
    /// </summary>
    public int Level=0;
    public  Text  inst_Text;
    public  Image  imageFade;
    /// <summary>
    /// Completion flag polled by Update every frame. AfterSitInCar and wait raise it after a delay,
    /// and LevelComplete and StartOk clear it.
    /// </summary>
    public bool Success;
    /// <summary>
    /// ReStart reads it to choose which result panel to hide: 1 hides the success panel, 2 hides
    /// the fail panel, and any other value hides neither.
    /// </summary>
    public int temp;
    /// <summary>
    /// tutorial opens its first panel only while x is 0. z is the step counter okTutorial advances
    /// from 0 to 4.
    /// </summary>
    public int x, z;
    /// <summary>
    /// Mirrors the "Toturial" PlayerPrefs key. At 0, the level 0 cutscene ends in the tutorial
    /// instead of going straight to the instructions.
    /// </summary>
    public int toturialis;
    public bool y,cut;
    public int Score;
    public Text ScoreText;
    watchvideo wtchvid;

    void Start()
    {
        // A null result is not checked here. WatchVideo reaches the component through GetComponent
        // instead.
        wtchvid = FindObjectOfType(typeof(watchvideo)) as watchvideo;

        // Ad networks are set up only on an Android device, not in the editor. The ad calls
        // elsewhere in this class use the same check, except in Home and HomeSuccess.
        if (Application.platform == RuntimePlatform.Android && !Application.isEditor)
        {
            Advertisement.Initialize(Adpack.Unity_ID);

            Admob.Instance().initAdmob(Adpack.AD_MOB_ID, Adpack.AD_MOB_INTERSTITIAL_ID);

            Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.TOP_CENTER, 0, "defaultBanner");

            // The interstitial loaded and the one fetched below are what the Escape key,
            // PauseMenue and the Add coroutines later check for readiness.
            Admob.Instance().loadInterstitial();

            HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);

            HZInterstitialAd.fetch("default");

            AppLovin.SetSdkKey(Adpack.apploving);

            AppLovin.InitializeSdk();

            AppLovin.SetUnityAdListener(gameObject.name);

            AppLovin.PreloadInterstitial(null);

        }

        timer_Text.enabled = false;
        JoyStickSpedbtn.SetActive(false);
        cut = false;
        
        print("Succcess At Start=" + Success);
       // gameplay.count selects the chosen character and vehicle. The same index is used
       // throughout, so player and Vehical must be parallel arrays.
       player[gameplay.count].SetActive(true);
       Vehical[gameplay.count].SetActive(true);
        jostick.GetComponent<EasyJoystick>().XAxisTransform = player[gameplay.count].transform;
        jostick.GetComponent<EasyJoystick>().YAxisTransform = player[gameplay.count].transform;

        RccCanvs.enabled = false;

        // GetInt returns 0 when the key has never been saved, so a first run starts at score 0 and
        // level 0.
        Score = PlayerPrefs.GetInt("TotalScore");
        ScoreText.text = Score.ToString();

        Level = PlayerPrefs.GetInt("Quest");
        toturialis = PlayerPrefs.GetInt("Toturial");
        game_Success.SetActive(false);
        game_fail.SetActive(false);
        instructionPopUp.SetActive(false);
        levels[Level].SetActive(true);

        // Level 0 hides the HUD and hands control to the cutscene coroutine. Levels 1 to 9 instead
        // show the instruction popup after two seconds. A level outside 0 to 9 gets no positioning
        // and keeps the set_time from the inspector.
        if (Level == 0)
        {
            toturial.SetActive(true);
            mainCanvs.enabled = true;
            TimerBar.SetActive(false);
            ScoreBar.SetActive(false);
            map.SetActive(true);
            jostick.SetActive(false);
            pausebutton.SetActive(false);
            jostick.SetActive(false);
            cutSceen();
            Levels_Positions();
            set_time = 100;
          
        }
        if (Level == 1)
        {
           
            // The countdown below starts on the first frame. StartInstruction freezes it after two
            // seconds by setting timeScale to 0, which makes deltaTime 0.
            StartCoroutine(StartInstruction());
            Levels_Positions();
            set_time = 100;


        }
        if (Level == 2)
        {

            StartCoroutine(StartInstruction());
            Levels_Positions();
            set_time = 230;

        }
        if (Level == 3)
        {
            StartCoroutine(StartInstruction());
            Levels_Positions();
            set_time = 100;

        }
        if (Level == 4)
        {
            StartCoroutine(StartInstruction());
            Levels_Positions();
            set_time = 150;

        }
        if (Level == 5)
        {
            StartCoroutine(StartInstruction());
            Levels_Positions();
            set_time = 190;

        }
        if (Level == 6)
        {
            StartCoroutine(StartInstruction());
            Levels_Positions();
            set_time = 200;

        }
        if (Level == 7)
        {
            StartCoroutine(StartInstruction());
            Levels_Positions();
            set_time = 220;
        }
        if (Level == 8)
        {
            StartCoroutine(StartInstruction());
            Levels_Positions();
            set_time = 220;

        }
        if (Level == 9)
        {
            StartCoroutine(StartInstruction());
            Levels_Positions();
            set_time = 220;


        }

    }
    void Update()
    {
        // On Android, Escape shows an interstitial, trying Heyzap first and then AdMob, and does
        // not leave the scene.
        if (Input.GetKeyDown(KeyCode.Escape) && Application.platform == RuntimePlatform.Android && !Application.isEditor)
        {


            if (HZInterstitialAd.IsAvailable())
            {
                HZInterstitialAd.Show();
            }
            else if (Admob.Instance().isInterstitialReady())
            {
                Admob.Instance().showInterstitial();
            }
        }

        // Each level is paired with one ad coroutine, and the pairing repeats with a period of
        // five: levels 1 and 6 use Add1, 2 and 7 use Add2, and so on to 5 and 10, which use Add5.
        // Level 0 shows no ad.
        if (Level == 1)
        {
            if (Success)
            {

                StartCoroutine(Add1());
            }

        }
        if (Level == 2)
        {
            if (Success)
            {
                StartCoroutine(Add2());
            }

        }
        if (Level ==3)
        {
            if (Success)
            {
                StartCoroutine(Add3());
            }

        }
        if (Level == 4)
        {
            if (Success)
            {
                StartCoroutine(Add4());
            }

        }
        if (Level == 5)
        {
            if (Success)
            {
                StartCoroutine(Add5());
            }

        }
        if (Level == 6)
        {
            if (Success)
            {
                StartCoroutine(Add1());
            }

        }
        if (Level == 7)
        {
            if (Success)
            {
                StartCoroutine(Add2());
            }

        }
        if (Level == 8)
        {
            if (Success)
            {
                StartCoroutine(Add3());
            }

        }
        if (Level == 9)
        {
            if (Success)
            {
                StartCoroutine(Add4());
            }

        }
        if (Level == 10)
        {
            if (Success)
            {
                StartCoroutine(Add5());
            }

        }

        // The countdown uses scaled time, so it stands still whenever a popup has set timeScale to
        // 0.
        set_time -= Time.deltaTime;


        float minutes = Mathf.Floor(set_time / 60F);
        float seconds = set_time % 60;

        // For example, set_time 230 gives minutes 3 and seconds 50, shown as "03:50". The leading
        // "0" assumes fewer than ten minutes.
        timer_Text.text = "0" + minutes + ":" + Mathf.FloorToInt(seconds).ToString("D2");
        // After timeScale is set to 0, deltaTime is 0 and set_time stays at or below zero. The
        // fail panel is then reactivated each frame until ExtraTime or a scene load changes it.
        if (set_time <= 0)
        {
            timer_Text.text = "00:00";
            game_fail.SetActive(true);

            Time.timeScale = 0;
        }

        // This runs in the same frame as the ad branch above, so the ad coroutine is started
        // before LevelComplete clears Success. As a result, each raise of Success starts exactly
        // one ad coroutine and one completion.
        if (Success == true)
        {
            if (Level == 0)
            {

                LevelComplete();

            }
            if (Level == 1)
            {

                LevelComplete();

            }
            if (Level == 2)
            {

                LevelComplete();

            }
            if (Level == 3)
            {

                LevelComplete();

            }
            if (Level == 4)
            {

                LevelComplete();

            }
            if (Level == 5)
            {

                LevelComplete();
            }
            if (Level == 6)
            {

                LevelComplete();

            }
            if (Level == 7)
            {

                LevelComplete();

            }
            if (Level == 8)
            {

                LevelComplete();

            }
            if (Level == 9)
            {

                LevelComplete();

            }

        }




    }
    /// <summary>
    /// Returns the character to the idle animation over two scaled seconds, then re-enables the
    /// joystick and activates the level's first grandchild.
    /// </summary>
    IEnumerator afterbuy()
    {
        yield return new WaitForSeconds(1.0f);
        player[gameplay.count].GetComponent<JoystickEvent>().anim.SetBool("Idel", true);
        player[gameplay.count].GetComponent<Woman>().anim.SetBool("take", false);
        player[gameplay.count].GetComponent<JoystickEvent>().anim.SetBool("walk", false);
        player[gameplay.count].GetComponent<JoystickEvent>().anim.SetBool("run", false);
        yield return new WaitForSeconds(1.0f);
        jostick.SetActive(true);
        anmation();
        levels[Level].transform.GetChild(0).GetChild(0).gameObject.SetActive(true);


    }
    /// <summary>
    /// The two-second wait uses scaled time, so it runs only while the game is unpaused. Once the
    /// popup is shown, timeScale stays 0 until StartOk sets it back to 1.
    /// </summary>
    IEnumerator StartInstruction()
    {
        RccCanvs.enabled = false;
        pausebutton.SetActive(false);
        jostick.SetActive(false);
        JoyStickSpedbtn.SetActive(false);
        yield return new WaitForSeconds(2.0f);
        instructionPopUp.SetActive(true);
        if (Level == 0)
        {
            inst_Text.text ="The train is reached on the station go and sit in the  car";

        }
        if (Level == 1)
        {
            inst_Text.text = "The Train is Ready to go.Race with train";

        }
        if (Level == 2)
        {
            inst_Text.text = "Reach the destination before the train to win the game";

        }
        if (Level == 3)
        {
            inst_Text.text = "Sit in your car and Beat the train to win the Race";
        }
        if (Level == 4)
        {
            inst_Text.text = "Go to your car and Race with the train without colliding the Road Barriers";
        }
        if (Level == 5)
        {
            inst_Text.text = "Sit in  your car and Race with the train if you collide with Road Barriers you can lost the game";
        }
        if (Level == 6)
        {
            inst_Text.text = "Go to your the car and Race with train.";
        }
        if (Level == 7)
        {
            inst_Text.text = "Go to your car and Race with the train";
        }
        if (Level == 8)
        {
            inst_Text.text = "Race with train";
        }
        if (Level == 9)
        {
            inst_Text.text = "Sit on the Race with train";
        }
        // This freezes both the countdown and any WaitForSeconds-based coroutines until StartOk
        // sets timeScale back to 1.
        Time.timeScale = 0;
    }
    /// <summary>
    /// Handler for the instruction popup's OK button. Level 1 starts already driving, so it enables
    /// the RCC canvas and child 1's splineMove and LooaAudio. Every other level gives the player
    /// the joystick to walk to the car.
    /// </summary>
    public void StartOk()
    {
        Chartboost.showInterstitial(CBLocation.HomeScreen);
        instructionPopUp.SetActive(false);
        // Clears any completion raised before the player confirmed, so Update cannot finish the
        // level behind the popup.
        Success = false;
        if (Level == 1)
        {
            RccCanvs.enabled = true;
            levels[Level].transform.GetChild(1).GetComponent<splineMove>().enabled = true;
            levels[Level].transform.GetChild(1).GetComponent<LooaAudio>().enabled = true;

        }
        else
        {
            jostick.SetActive(true);
            JoyStickSpedbtn.SetActive(true);
        }
        timer_Text.enabled = true;
        pausebutton.SetActive(true);
        Time.timeScale = 1;
    }
    public void Resume()
    {
        pause.SetActive(false);
        Time.timeScale = 1;

    }
    /// <summary>
    /// Freezes the game behind the pause panel, first showing an interstitial on Android if one is
    /// ready.
    /// </summary>
    public void PauseMenue()
    {

        if (Application.platform == RuntimePlatform.Android && !Application.isEditor)
        {


            if (HZInterstitialAd.IsAvailable())
            {
                HZInterstitialAd.Show();
            }
            else if (Admob.Instance().isInterstitialReady())
            {
                Admob.Instance().showInterstitial();
            }
        }
        pause.SetActive(true);
        Time.timeScale = 0;
    }
    /// <summary>
    /// Reloads through the "Loading" scene. Start then reads the unchanged "Quest" key, so the same
    /// level is played again.
    /// </summary>
    public void ReStart()
    {

        if (Application.platform == RuntimePlatform.Android && !Application.isEditor)
        {

           
            if (AppLovin.HasPreloadedInterstitial(null))
            {

                AppLovin.ShowInterstitial();
            }
            else if (HZInterstitialAd.IsAvailable())
            {

                HZInterstitialAd.Show();
            }
        }
        Time.timeScale = 1;
        if (temp == 1)
        {
          

            game_Success.SetActive(false);
        }

        else if (temp == 2)
        {
            game_fail.SetActive(false);
        }
       Application.LoadLevel("Loading");
    }
    /// <summary>
    /// Level 1 begins inside the vehicle, so the character is hidden and the camera follows the
    /// car. Other levels place the character at its level marker with the close camera. In both
    /// cases the vehicle is moved to its marker and View is parented to it, so View follows the car
    /// from then on.
    /// </summary>
    public void Levels_Positions()
    {
        if (Level == 1)
        {
            changeCameV();
            player[gameplay.count].SetActive(false);

        }
        else {
            player[gameplay.count].transform.position = LevelPositions[Level].transform.position;
            player[gameplay.count].transform.rotation = LevelPositions[Level].transform.rotation;
            changCameP();
        }
        Vehical[gameplay.count].transform.position = VehicalPositions[Level].transform.position;
        Vehical[gameplay.count].transform.rotation = VehicalPositions[Level].transform.rotation;

        View.transform.parent = Vehical[gameplay.count].transform;
        View.transform.position = Vehical[gameplay.count].transform.position;
        View.transform.rotation = Vehical[gameplay.count].transform.rotation;




    }

    /// <summary>
    /// Adds 500 to the saved total, asks CLProgress to update the "Quest" key for levels below 9,
    /// and reloads. Start then picks up whatever level the key holds.
    /// </summary>
    public void nextLevel()
    {
        Admob.Instance().removeBanner("defaultBanner");
        if (Level<9)
        {
            GetComponent<CLProgress>().updateLevel("Quest", Level);
        }
        
        Score = Score + 500;
        PlayerPrefs.SetInt("TotalScore", Score);

        game_Success.SetActive(false);
        mainCam.SetActive(true);
        Time.timeScale = 1;
        Application.LoadLevel("Loading");

    }
    public void cheatingOK()
    {
        Time.timeScale = 1;
        RccCanvs.enabled = true;
        youLost.SetActive(false);

    }
    /// <summary>
    /// Clears Success first so Update does not call this again on the next frame. It then swaps the
    /// follow camera onto the vehicle and hides the controls before the delayed success panel.
    /// </summary>
    public void LevelComplete()
    {
        Success = false;

        mainCam.GetComponent<VehicleCamera>().enabled = false;
        mainCam.GetComponent<Cameraaa>().enabled = true;
        mainCam.GetComponent<Cameraaa>().Target = Vehical[gameplay.count].transform;

        jostick.SetActive(false);
        JoyStickSpedbtn.SetActive(false);

        mainCanvs.enabled = false;

        StartCoroutine(SuccessWait());

        

    }
    /// <summary>
    /// The 6 seconds are scaled time, so the car keeps moving for that long before timeScale drops
    /// to 0 and the panel appears.
    /// </summary>
    IEnumerator SuccessWait()
    {
        yield return new WaitForSeconds(6f);
        Time.timeScale = 0;
       
        game_Success.SetActive(true);

    }



    /// <summary>
    /// Unlike the other ad calls, this runs without the Android check. It tries AppLovin first and
    /// then AdMob before returning to the main menu.
    /// </summary>
    public void Home()
    {
        Admob.Instance().removeBanner("defaultBanner");

        if (AppLovin.HasPreloadedInterstitial(null))
        {
            AppLovin.ShowInterstitial();
        }
        else if (Admob.Instance().isInterstitialReady())
        {
            Admob.Instance().showInterstitial();
        }
        Time.timeScale = 1;
        Application.LoadLevel("MainMenu");
    }
    /// <summary>
    /// Gives the same 500 bonus and progress update as nextLevel, but loads the main menu.
    /// updateLevel still runs after LoadLevel returns, within this call.
    /// </summary>
    public void HomeSuccess()
    {
        Admob.Instance().removeBanner("defaultBanner");


        if (AppLovin.HasPreloadedInterstitial(null))
        {

            AppLovin.ShowInterstitial();
        }
        else if (Admob.Instance().isInterstitialReady())
        {
            Admob.Instance().showInterstitial();
        }
        Score = Score + 500;
        PlayerPrefs.SetInt("TotalScore", Score);
        Time.timeScale = 1;
        Application.LoadLevel("MainMenu");
        if (Level < 9)
        {
            GetComponent<CLProgress>().updateLevel("Quest", Level);
        }
    }
    public void RateUs()
    {
        Application.OpenURL("market://details?id=" + Adpack.PACKAGE_NAME);

    }
  
    /// <summary>
    /// Handler for the sit-in-car prompt. It hides the prompt and switches control from the
    /// character to the vehicle.
    /// </summary>
    public void sitOnCar()
    {

        sitCar.SetActive(false);
        playrActive();

    }
    IEnumerator wait()
    {

        yield return new WaitForSeconds(1);
        Success = true;

    }
    /// <summary>
    /// Far camera for driving: 8.36 units behind the target, height -0.68 and angle 25.2. The
    /// minimap is pointed at the vehicle as well.
    /// </summary>
    public void changeCameV()
    {
        print("Succcess At VehicalCam" + Success);
        map.GetComponent<MapCanvasController>().playerTransform = Vehical[gameplay.count].transform;
        mainCam.GetComponent<VehicleCamera>().target = Vehical[gameplay.count].transform;
        mainCam.GetComponent<VehicleCamera>().distance = 8.36f;
        mainCam.GetComponent<VehicleCamera>().height = -0.68f;
        mainCam.GetComponent<VehicleCamera>().Angle = 25.2f;
    }
    /// <summary>
    /// Close camera for walking: 1.58 units behind the target and height 1.6 − 0.49 = 1.11, with
    /// the minimap following the character.
    /// </summary>
    public void changCameP()
    {

        map.GetComponent<MapCanvasController>().playerTransform = player[gameplay.count].transform;
        mainCam.GetComponent<VehicleCamera>().target = player[gameplay.count].transform;
        mainCam.GetComponent<VehicleCamera>().distance = 1.58f;
        mainCam.GetComponent<VehicleCamera>().height = (1.6f - .49f);
        mainCam.GetComponent<VehicleCamera>().Angle = 20.25f;


    }
    /// <summary>
    /// All five Add coroutines wait 1.5 scaled seconds, which falls inside SuccessWait's 6 seconds,
    /// so they run before timeScale is frozen. They then show one interstitial, preferring the
    /// first network and falling back to the second: here Unity Ads, then AdMob.
    /// </summary>
    IEnumerator Add1()
    {
        yield return new WaitForSeconds(1.5f);

        if (Application.platform == RuntimePlatform.Android && !Application.isEditor)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            else if (Admob.Instance().isInterstitialReady())
            {
                Admob.Instance().showInterstitial();
            }

        }
    }
    /// <summary>
    /// Order here is AppLovin, then Heyzap.
    /// </summary>
    IEnumerator Add2()
    {
        print("Add1");
        yield return new WaitForSeconds(1.5f);

        if (Application.platform == RuntimePlatform.Android && !Application.isEditor)
        {

            if (AppLovin.HasPreloadedInterstitial(null))
            {

                AppLovin.ShowInterstitial();
            }
            else if (HZInterstitialAd.IsAvailable())
            {

                HZInterstitialAd.Show();
            }
        }
    }
    /// <summary>
    /// Order here is AdMob, then Unity Ads.
    /// </summary>
    IEnumerator Add3()
    {
        yield return new WaitForSeconds(1.5f);

        if (Application.platform == RuntimePlatform.Android && !Application.isEditor)
        {



            if (Admob.Instance().isInterstitialReady())
            {
                Admob.Instance().showInterstitial();
            }
            else if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }

        }
    }
    /// <summary>
    /// Order here is Heyzap, then AppLovin.
    /// </summary>
    IEnumerator Add4()
    {
        yield return new WaitForSeconds(1.5f);


        if (Application.platform == RuntimePlatform.Android && !Application.isEditor)
        {
          
            if (HZInterstitialAd.IsAvailable())
            {

                HZInterstitialAd.Show();
            }
            else if (AppLovin.HasPreloadedInterstitial(null))
            {
                
                AppLovin.ShowInterstitial();
            }
        }
            }
    /// <summary>
    /// Order here is Unity Ads, then AppLovin.
    /// </summary>
    IEnumerator Add5()
    {
        yield return new WaitForSeconds(1.5f);


        if (Application.platform == RuntimePlatform.Android && !Application.isEditor)
        {

            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            else if (AppLovin.HasPreloadedInterstitial(null))
            {

                AppLovin.ShowInterstitial();
            }
        }

    }
    /// <summary>
    /// Held speed button: vertical joystick speed rises from 7 to 15 while pressed, and pointerUp
    /// restores 7.
    /// </summary>
    public void pointerDown()
    {
        jostick.GetComponent<EasyJoystick>().speed.y = 15;
    }
    public void pointerUp()
    {
        jostick.GetComponent<EasyJoystick>().speed.y = 7;

    }

    public void WatchVideo()
    {
        GetComponent<watchvideo>().watchVideo();
    }
    /// <summary>
    /// Resumes a failed level with a 40-second countdown (shown as 00:40), unfreezes time and hides
    /// both the video offer and the fail panel.
    /// </summary>
    public void ExtraTime()
    {
        set_time = 40;
        Time.timeScale = 1;
        watchVideo.SetActive(false);
        game_fail.SetActive(false);
    }

    /// <summary>
    /// Level 0 ends three scaled seconds after the player sits in the car. Raising Success lets
    /// Update call LevelComplete.
    /// </summary>
    IEnumerator AfterSitInCar()
    {
        yield return new WaitForSeconds(3f);
        Success = true;
    }
    /// <summary>
    /// Switches control from the character to the vehicle. Level 0 keeps the driving canvas off and
    /// only waits for completion. Other levels enable driving and start child 1's splineMove and
    /// LooaAudio.
    /// </summary>
    public void playrActive()
    {
        player[gameplay.count].SetActive(false);
       
        changeCameV();


        if (Level == 0)
        {
           
            RccCanvs.enabled = false;
            StartCoroutine(AfterSitInCar());
        }
        else
        {
            RccCanvs.enabled = true;
            levels[Level].transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
            levels[Level].transform.GetChild(1).GetComponent<splineMove>().enabled = true;
            levels[Level].transform.GetChild(1).GetComponent<LooaAudio>().enabled = true;
        }
    }
    public void tutorial()
    {
        if (x == 0)
        {
            TimerBar.SetActive(true);
            toturial.transform.GetChild(0).gameObject.SetActive(true);
           
        }
    }
    /// <summary>
    /// Each press hides tutorial panel z and shows panel z + 1, toggling the HUD element that panel
    /// introduces. For example, at z 2 the score bar is hidden and the joystick is shown. The fifth
    /// press, at z 4, hands over to nottoturial.
    /// </summary>
    public void okTutorial()
    {
        if (z == 0)
        {


            toturial.transform.GetChild(0).gameObject.SetActive(false);
            toturial.transform.GetChild(1).gameObject.SetActive(true);
            TimerBar.SetActive(false);
            z++;



        }
        else if (z == 1)
        {
            
            ScoreBar.SetActive(true);
            toturial.transform.GetChild(1).gameObject.SetActive(false);
            toturial.transform.GetChild(2).gameObject.SetActive(true);


            z++;
        }
        else if (z == 2)
        {
            ScoreBar.SetActive(false);
            jostick.SetActive(true);
            toturial.transform.GetChild(2).gameObject.SetActive(false);
            toturial.transform.GetChild(3).gameObject.SetActive(true);
            z++;
        }
        else if (z == 3)
        {
            jostick.SetActive(false);
           JoyStickSpedbtn.SetActive(true);
            toturial.transform.GetChild(3).gameObject.SetActive(false);
            toturial.transform.GetChild(4).gameObject.SetActive(true);
            z++;
        }
        else if (z == 4)
        {
            toturial.transform.GetChild(4).gameObject.SetActive(false);
            nottoturial();
        }
    }
    public void playerMapTransform()
    {
        map.GetComponent<MapCanvasController>().playerTransform = Vehical[gameplay.count].transform;
    }
    /// <summary>
    /// Toggles the character's visibility.
    /// </summary>
    public void playerHide()
    {
        if (player[gameplay.count].activeSelf)
        {
            player[gameplay.count].SetActive(false);
        }
        else
        {
            player[gameplay.count].SetActive(true);
        }

    }

    public void anmation()
    {
        player[gameplay.count].GetComponent<JoystickEvent>().anim.SetBool("Idel", true);
        player[gameplay.count].GetComponent<JoystickEvent>().anim.SetBool("walk", false);
        player[gameplay.count].GetComponent<JoystickEvent>().anim.SetBool("run", false);
        player[gameplay.count].GetComponent<Woman>().anim.SetBool("take", false);

    }

    public void ImageFade()
    {

        StartCoroutine(CutSceneStarted());

    }
    /// <summary>
    /// Fades the overlay in: alpha grows by four per second of scaled time, so it reaches 1 in
    /// about a quarter second. The overlay then fades out after one more second. The overlay needs
    /// a CanvasGroup on the same object.
    /// </summary>
    IEnumerator CutSceneStarted()
    {
        yield return null;



        imageFade.gameObject.SetActive(true);
        imageFade.enabled = true;
        CanvasGroup canvasGroup = imageFade.GetComponent<CanvasGroup>();

      

        canvasGroup.alpha = 0;
        while (canvasGroup.alpha < 1)
        {
            canvasGroup.alpha += Time.deltaTime * 4;

            // A 0.01 s wait is shorter than a typical frame, so in practice this resumes about
            // once per frame.
            yield return new WaitForSeconds(0.01f);
        }

        StartCoroutine(ImageUnFade());
    }

    /// <summary>
    /// Mirror of the fade-in, run after a one-second hold. The overlay object is switched off at
    /// the end so it no longer covers the screen.
    /// </summary>
    IEnumerator ImageUnFade()
    {
        yield return new WaitForSeconds(1.0f);


        CanvasGroup canvasGroup = imageFade.GetComponent<CanvasGroup>();
        canvasGroup.alpha = 1;
        print(canvasGroup.alpha);
        while (canvasGroup.alpha > 0)
        {
            canvasGroup.alpha -= Time.deltaTime * 4;

            yield return new WaitForSeconds(0.01f);
        }
        imageFade.enabled = false;
        imageFade.gameObject.SetActive(false);

    }

    /// <summary>
    /// GUIOn and GUIOF show or hide the whole driving HUD together: joystick, speed button, pause
    /// button, timer bar and minimap.
    /// </summary>
    public void GUIOn()
    {
        jostick.SetActive(true);
        JoyStickSpedbtn.SetActive(true);
        pausebutton.SetActive(true);
        TimerBar.SetActive(true);
        map.SetActive(true);
    }
    public void GUIOF()
    {
        jostick.SetActive(false);
        JoyStickSpedbtn.SetActive(false);
        pausebutton.SetActive(false);
        TimerBar.SetActive(false);
        map.SetActive(false);
    }

    public void cutSceen()
    {
        StartCoroutine(cutSceenCo());


    }

/// <summary>
/// Nudges the vehicle half a unit along world x and z.
/// </summary>
public void carReset()
    {


        Vehical[gameplay.count].transform.position = Vehical[gameplay.count].transform.position + new Vector3(0.5f, 0, 0.5f);
    }
    /// <summary>
    /// Level 0 opening sequence, timed in scaled seconds: about 2 s before the cutscene root
    /// appears, then 5 s, 2 s, 5 s, 2 s and 1 s more. The main camera is off for the cutscene and
    /// back on before the minimap returns.
    /// </summary>
    IEnumerator cutSceenCo()
    {


        yield return new WaitForSeconds(2);
        GUIOF();
        mainCam.SetActive(false);
        levels[Level].transform.GetChild(0).gameObject.SetActive(true);

        yield return new WaitForSeconds(5);
        // Destroy takes effect at the end of the frame, so the GetChild(2) on the next line still
        // sees the original third child.
        Destroy(levels[Level].transform.GetChild(0).GetChild(0).gameObject);
        Destroy(levels[Level].transform.GetChild(0).GetChild(1).gameObject);
        levels[Level].transform.GetChild(0).GetChild(2).gameObject.SetActive(true);


       
       
        ImageFade();
        yield return new WaitForSeconds(2);
        // By now the first two grandchildren are gone, so index 0 refers to what was originally
        // the third grandchild, the one activated above.
        levels[Level].transform.GetChild(0).GetChild(0).GetComponent<splineMove>().enabled = true;
        yield return new WaitForSeconds(5);
        Destroy(levels[Level].transform.GetChild(0).gameObject);
        levels[Level].transform.GetChild(1).gameObject.SetActive(true);
          levels[Level].transform.GetChild(3).gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        Destroy(levels[Level].transform.GetChild(0).gameObject);
        mainCam.SetActive(true);
        yield return new WaitForSeconds(1);
        map.SetActive(true);
        // The key is written as 1 right after the tutorial starts, so later runs of level 0 skip
        // straight to the instructions.
        if (toturialis == 0)
        {
            tutorial();
            PlayerPrefs.SetInt("Toturial", 1);
        }
        else
        {
            nottoturial();
        }



    }
    /// <summary>
    /// Ends the tutorial or skips it. It starts the instruction popup coroutine, which freezes time
    /// two seconds later, and shows the timer and score bars with the joystick hidden until
    /// StartOk.
    /// </summary>
    public void nottoturial()
    {
        StartCoroutine(StartInstruction());
        toturial.SetActive(false);
        TimerBar.SetActive(true);
        ScoreBar.SetActive(true);
        jostick.SetActive(false);
        levels[Level].transform.GetChild(0).gameObject.SetActive(true);
    }




}
