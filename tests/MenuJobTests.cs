/*
 * Checks loading, the pause, fail, success and home flows and the game-screen buttons by running
 * commands and reading back GameManager, PlayerPrefs, Time.timeScale and the written output. Each
 * test starts from progress saved by Play. Written() is called before an action, so that only that
 * action's output is compared.
 */
using UnityEngine;
using Xunit;

// Loading, the menus and the buttons of the game screen.
public class MenuJobTests : JobTest
{
    [Fact]
    public void LoadingAddsTheLevelAndHidesItsScreen()
    {
        GameManager game = Play(3);
        // Once the level is up, Loading's screen object is hidden and its completion message has
        // been written.
        loadingscene loading = Object.FindObjectOfType(typeof(loadingscene)) as loadingscene;
        Assert.False(loading.loadobj.activeSelf);
        Assert.Contains("Loading complete", Written());
        Assert.Equal(3, game.Level);
    }

    [Fact]
    public void PauseShowsAnInterstitialAndResumeUnfreezes()
    {
        GameManager game = Play(2);
        Run("2", "StartOk");
        Written();
        // On level 2, pausing writes one Heyzap interstitial and nothing else.
        Run("PauseMenue");
        Assert.True(game.pause.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Heyzap: interstitial shown", Written().Trim());
        Run("Resume");
        Assert.False(game.pause.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RestartFromTheFailPanelPlaysTheLevelAgain()
    {
        GameManager game = Play(1);
        // 100 s run out level 1's clock. ReStart sets time back to 1 at once, and 0.04 s later a
        // new GameManager starts the full 100 s countdown again.
        Run("2", "StartOk", "100", "ReStart");
        Assert.Equal(1, Time.timeScale);
        Run("0.04");
        GameManager again = Program.Game();
        Assert.NotSame(game, again);
        Assert.Equal(1, again.Level);
        Assert.False(again.game_fail.activeSelf);
        Assert.InRange(again.set_time, 99.9f, 100);
        Run("2");
        Assert.True(again.instructionPopUp.activeSelf);
    }

    [Fact]
    public void HomeKeepsProgressAndHomeSuccessAdvancesIt()
    {
        Play(3, score: 200);
        // Home leaves the Game scene, so Program.Game() is null. Quest 3 stays saved and time runs
        // at 1.
        Run("2", "StartOk", "PauseMenue", "Home", "0.02");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.Null(Program.Game());
        Assert.Equal(3, PlayerPrefs.GetInt("Quest"));
        Assert.Equal(1, Time.timeScale);

        Play(3, score: 200);
        // HomeSuccess after a win saves the reward as well: score 200 plus 500, and quest 3
        // becomes 4.
        Run("2", "StartOk", "Success", "6.1", "HomeSuccess", "0.02");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(700, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(4, PlayerPrefs.GetInt("Quest"));
    }

    [Fact]
    public void RateUsOpensTheStorePage()
    {
        Play(1);
        Written();
        Run("RateUs");
        // The store address is built from Adpack.PACKAGE_NAME and is the only output.
        Assert.Equal("market://details?id=" + Adpack.PACKAGE_NAME, Written().Trim());
    }

    [Fact]
    public void SpeedButtonRaisesTheForwardSpeedWhileHeld()
    {
        GameManager game = Play(3);
        // Holding the speed button sets the joystick's forward speed to 15. Releasing it puts the
        // speed back to 7.
        Run("2", "StartOk", "pointerDown");
        Assert.Equal(15, game.jostick.GetComponent<EasyJoystick>().speed.y);
        Run("pointerUp");
        Assert.Equal(7, game.jostick.GetComponent<EasyJoystick>().speed.y);
    }

    [Fact]
    public void BackKeyShowsHeyzapFirst()
    {
        Play(2);
        Run("2", "StartOk");
        Written();
        // On level 2 the back key shows the same Heyzap interstitial that pausing does.
        Run("Escape");
        Assert.Equal("Heyzap: interstitial shown", Written().Trim());
    }

    [Fact]
    public void YouLostOkGivesBackTheGame()
    {
        GameManager game = Play(3);
        Run("2", "StartOk");
        // As a barrier hit would show it.
        game.youLost.SetActive(true);
        Time.timeScale = 0;
        // cheatingOK must hide the panel, turn the RCC canvas back on and unfreeze time.
        Run("cheatingOK");
        Assert.False(game.youLost.activeSelf);
        Assert.True(game.RccCanvs.enabled);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void GameScreenButtons()
    {
        GameManager game = Play(3);
        // GUIOn shows these five objects together and GUIOF hides them together.
        GameObject[] shownByGUIOn = { game.jostick, game.JoyStickSpedbtn, game.pausebutton, game.TimerBar, game.map };
        Run("GUIOn");
        Assert.All(shownByGUIOn, shown => Assert.True(shown.activeSelf));
        Run("GUIOF");
        Assert.All(shownByGUIOn, shown => Assert.False(shown.activeSelf));

        // playerHide toggles the player, so a second call brings it back.
        Run("playerHide");
        Assert.False(game.player[0].activeSelf);
        Run("playerHide");
        Assert.True(game.player[0].activeSelf);

        Vector3 car = game.Vehical[0].transform.position;
        // carReset moves the car by 0.5 on x and z, and playerMapTransform points the map at the
        // car.
        Run("carReset", "playerMapTransform");
        Assert.Equal(car + new Vector3(0.5f, 0, 0.5f), game.Vehical[0].transform.position);
        Assert.Same(game.Vehical[0].transform, game.map.GetComponent<MapCanvasController>().playerTransform);

        Animator animator = game.player[0].GetComponent<Animator>();
        // Whatever flags were set before, anmation must clear walk, run and take and set Idel.
        animator.SetBool("walk", true);
        animator.SetBool("take", true);
        Run("anmation");
        Assert.True(animator.GetBool("Idel"));
        Assert.False(animator.GetBool("walk") || animator.GetBool("run") || animator.GetBool("take"));
    }
}
