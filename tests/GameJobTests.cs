/*
 * Drives a level through Program.Run commands, each test first saving progress with Play and then
 * reading back GameManager's objects, Time.timeScale, PlayerPrefs and the text the ad calls write.
 * Number commands let that many seconds of game time pass, so asserts placed before and after a
 * step catch when it happens. A second call to Play starts over from freshly saved progress, so
 * the second half of a test does not depend on the first.
 */
using SWS;
using UnityEngine;
using Xunit;

// A level from start to win.
public class GameJobTests : JobTest
{
    [Fact]
    public void LevelStartsFromSavedProgress()
    {
        // Character 1 must pick index 1 of both the player and vehicle arrays, and quest 2 must
        // place them at index 2 of the position arrays.
        GameManager game = Play(2, character: 1, score: 1500);
        Assert.True(game.player[1].activeSelf && game.Vehical[1].activeSelf);
        Assert.False(game.player[0].activeSelf || game.Vehical[0].activeSelf);
        Assert.Equal(game.LevelPositions[2].transform.position, game.player[1].transform.position);
        Assert.Equal(game.VehicalPositions[2].transform.position, game.Vehical[1].transform.position);
        // Level 2 counts down from 230 s, and the range allows for the 0.04 s that Play lets pass.
        Assert.InRange(game.set_time, 229.9f, 230);
        Assert.Equal("1500", game.ScoreText.text);
    }

    [Fact]
    public void CutSceneFadesAndGivesBackCameraAndMap()
    {
        GameManager game = Play(0);
        Transform level = game.levels[0].transform;
        Transform holder = level.GetChild(0);
        // At 8 s the fade is fully opaque and the main camera is off. By 9.1 s the level's first
        // child has been replaced and the fade has cleared.
        Run("8");
        Assert.True(game.imageFade.gameObject.activeSelf);
        Assert.True(game.imageFade.GetComponent<CanvasGroup>().alpha >= 1);
        Assert.False(game.mainCam.activeSelf);
        Run("9.1");
        Assert.NotSame(holder, level.GetChild(0));
        Assert.Equal("road to the car", level.GetChild(0).gameObject.name);
        Assert.False(game.imageFade.gameObject.activeSelf);
        Assert.True(game.imageFade.GetComponent<CanvasGroup>().alpha <= 0);
        Assert.True(game.mainCam.activeSelf && game.map.activeSelf);
    }

    [Fact]
    public void TutorialShowsOnTheFirstRunOnly()
    {
        // Toturial 0 marks a first run. By 17.1 s the flag is saved as 1, and each okTutorial
        // press moves on to the next of the five pages.
        GameManager game = Play(0, toturial: 0);
        Run("17.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Toturial"));
        for (int page = 0; page < 5; page++)
        {
            Assert.True(game.toturial.transform.GetChild(page).gameObject.activeSelf);
            Run("okTutorial");
        }
        Assert.False(game.toturial.activeSelf);
        Run("2");
        Assert.True(game.instructionPopUp.activeSelf);

        // ReStart reloads the scene, so the GameManager must be fetched again. The saved flag now
        // keeps the tutorial hidden, while the popup still follows.
        Run("ReStart", "0.04", "17.1");
        game = Program.Game();
        Assert.False(game.toturial.activeSelf || game.toturial.transform.GetChild(0).gameObject.activeSelf);
        Run("2");
        Assert.True(game.instructionPopUp.activeSelf);
    }

    [Fact]
    public void InstructionPopUpFreezesUntilStartOk()
    {
        GameManager game = Play(1);
        Run("2");
        Assert.True(game.instructionPopUp.activeSelf);
        Assert.Equal("The Train is Ready to go.Race with train", game.inst_Text.text);
        Assert.Equal(0, Time.timeScale);
        // 0.02 s after StartOk, the train (child 1 of level 1) moves and plays its sound, and a
        // Chartboost interstitial has been written.
        Run("StartOk", "0.02");
        Transform train = game.levels[1].transform.GetChild(1);
        Assert.True(train.GetComponent<splineMove>().enabled);
        Assert.True(train.GetComponent<AudioSource>().isPlaying);
        Assert.Contains("Chartboost: interstitial shown", Written());
        Assert.Equal(1, Time.timeScale);

        // On level 3 the joystick and speed button appear instead, and the train's spline stays
        // off.
        game = Play(3);
        Run("2", "StartOk");
        Assert.True(game.jostick.activeSelf && game.JoyStickSpedbtn.activeSelf);
        Assert.False(game.levels[3].transform.GetChild(1).GetComponent<splineMove>().enabled);
    }

    [Fact]
    public void SittingInTheCarWinsLevel0AndStartsTheTrainElsewhere()
    {
        GameManager game = Play(0);
        // Level 0 plays its cut scene before the popup, so 19.1 s passes before StartOk.
        Run("19.1", "StartOk", "sitOnCar");
        Assert.False(game.player[0].activeSelf);
        Assert.Same(game.Vehical[0].transform, game.mainCam.GetComponent<VehicleCamera>().target);
        Assert.Same(game.Vehical[0].transform, game.map.GetComponent<MapCanvasController>().playerTransform);
        // Cameraaa comes back on only between 2.9 s and 3.02 s after sitting.
        Run("2.9");
        Assert.False(game.mainCam.GetComponent<Cameraaa>().enabled);
        Run("0.12");
        Assert.True(game.mainCam.GetComponent<Cameraaa>().enabled);

        // Level 4 instead turns on the RCC canvas and the first child of its first level object,
        // and it starts the train's sound.
        game = Play(4);
        Run("2", "StartOk", "sitOnCar", "0.02");
        Assert.True(game.RccCanvs.enabled);
        Assert.True(game.levels[4].transform.GetChild(0).GetChild(0).gameObject.activeSelf);
        Assert.True(game.levels[4].transform.GetChild(1).GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void CountdownFallsOnlyWhileTimeRunsAndFailsAtZero()
    {
        GameManager game = Play(1);
        Run("2");
        // While the popup is up, Time.timeScale is 0, so the next 3 s must leave the countdown
        // where it is.
        float frozen = game.set_time;
        Run("3");
        Assert.Equal(frozen, game.set_time);
        // 59.7 s left shows the whole seconds left, never "00:60".
        Run("StartOk", "38.3");
        Assert.Equal("00:59", game.timer_Text.text);
        // Five seconds spent in the pause menu must cost no countdown time.
        Run("PauseMenue", "5", "Resume");
        Assert.Equal("00:59", game.timer_Text.text);
        Assert.False(game.game_fail.activeSelf);
        // Sixty more seconds run the clock out, and the fail panel freezes time.
        Run("60");
        Assert.True(game.game_fail.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void WatchingTheVideoGivesFortySecondsMore()
    {
        GameManager game = Play(1);
        // Level 1's 100 s run out. The video then adds 40 s, so one second later about 39 s
        // remain.
        Run("2", "StartOk", "100");
        Assert.True(game.game_fail.activeSelf);
        Run("WatchVideo");
        Assert.False(game.game_fail.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Run("1");
        Assert.InRange(game.set_time, 38.9f, 39.1f);
    }

    [Fact]
    public void WinShowsTheSuccessPanelAndOneInterstitial()
    {
        GameManager game = Play(1);
        Run("2", "StartOk");
        // Discards earlier output, so that only what follows Success is compared.
        Written();
        // At 5.9 s a single Unity Ads video has been written and the panel is not up yet. By 6.02
        // s the panel is up and time is frozen.
        Run("Success", "5.9");
        Assert.Equal("Unity Ads: video shown", Written().Trim());
        Assert.False(game.game_Success.activeSelf);
        Run("0.12");
        Assert.True(game.game_Success.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // The win hands the camera from VehicleCamera back to Cameraaa, which sits at the car's
        // position plus its offset.
        Cameraaa follow = game.mainCam.GetComponent<Cameraaa>();
        Assert.True(follow.enabled && !game.mainCam.GetComponent<VehicleCamera>().enabled);
        Assert.Equal(game.Vehical[0].transform.position + follow.offset, game.mainCam.transform.position);

        // On level 2 the same win shows an AppLovin interstitial instead.
        Play(2);
        Run("2", "StartOk");
        Written();
        Run("Success", "6.1");
        Assert.Contains("AppLovin: interstitial shown", Written());
    }

    [Fact]
    public void NextLevelSavesProgressAndLoadsIt()
    {
        GameManager game = Play(0, score: 1000);
        // Starting from 1000, the win saves a score of 1500 and quest 1. After 0.04 s, a new
        // GameManager is running level 1.
        Run("19.1", "StartOk", "sitOnCar", "9.1");
        Assert.True(game.game_Success.activeSelf);
        Run("nextLevel", "0.04");
        Assert.Equal(1500, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(1, PlayerPrefs.GetInt("Quest"));
        Assert.Equal(1, Program.Game().Level);
        Assert.True(Program.Game().levels[1].activeSelf);

        // Starting from quest 9, nextLevel must not raise the saved quest.
        Play(9);
        Run("nextLevel");
        Assert.Equal(9, PlayerPrefs.GetInt("Quest"));
    }
}
