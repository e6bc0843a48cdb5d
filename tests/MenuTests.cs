/*
 * Exercises the menu-side scripts through the StandIn host. Each test builds only the scene
 * objects a script needs, then drives it by calling its click handlers or by advancing simulated
 * time with Host.Frame and Host.Run. It then checks which objects are active, the active scene,
 * Efx, PlayerPrefs and the quit flag. Each timed behaviour is checked just before its deadline and
 * just after it, so changing any delay fails a test. The last test also shows that the GameManager
 * survives a scene change and that a second GameManager arriving with the menu is removed.
 */
using Heyzap;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void SplashShowsAtStartAndHidesAfterOneAndAHalfSeconds()
    {
        GameObject splash = Host.Create("Canvas/Splash");
        splash.SetActive(false);
        // The splash starts inactive, so the check after one frame proves that HideSplashScreen
        // itself turns it on.
        Add<HideSplashScreen>("Canvas").splashScreenPanel = splash;
        Host.Frame();
        Assert.True(splash.activeSelf);
        // At 1.4 s it is still showing; another 0.1 s reaches 1.5 s, and it must then be hidden.
        Host.Run(1.4f);
        Assert.True(splash.activeSelf);
        Host.Run(0.1f);
        Assert.False(splash.activeSelf);
    }

    [Fact]
    public void LevelButtonShowsAnAdPlaysTheClickAndLoadsTheLevel()
    {
        // Level number 2 maps to build index 2, which is "Milk" in this list.
        Host.BuildScenes = new[] { "Menu", "ChooseAnimal", "Milk" };
        Add<OnClickButtonsManager>("Menu").OnClickGoToLevelNumber(2);
        Assert.Equal(1, HZInterstitialAd.shown);
        Assert.Equal(SoundManager.instance.ButtonPressMusic, Efx.clip);
        Assert.True(Efx.isPlaying);
        Assert.Equal("Milk", SceneManager.GetActiveScene().name);
        // Loading Milk drops the Menu object, while the SoundManager object carries over into the
        // new scene.
        Assert.Null(GameObject.Find("Menu"));
        Assert.NotNull(GameObject.Find("SoundManager"));
    }

    [Fact]
    public void ChoosingAnAnimalRecordsItAndLoadsAfterFiveSeconds()
    {
        Host.BuildScenes = new[] { "Menu", "ChooseAnimal", "Treatment" };
        // Starting at index 1 makes ChooseAnimal the active scene, so the check at 4.9 s can tell
        // a pending load from one already done.
        SceneManager.LoadScene(1);
        ChoosenPlayer chooser = Add<ChoosenPlayer>("Canvas/BtnSheep");
        chooser.loadingImage = Host.Create("Canvas/Loading");
        chooser.loadingImage.SetActive(false);
        chooser.OnClickPlayerChoose("Sheep");
        chooser.OnClickGoToLevelNumber(2);
        Assert.True(chooser.loadingImage.activeSelf);
        // The string "Sheep" ends up as the matching GameManager.ChosenAnimal value on the shared
        // game object.
        Assert.Equal(GameManager.ChosenAnimal.Sheep, Game.chosenAnimal);
        // 4.9 s after the click the scene is unchanged; the extra 0.1 s reaches five seconds and
        // index 2, "Treatment", loads.
        Host.Run(4.9f);
        Assert.Equal("ChooseAnimal", SceneManager.GetActiveScene().name);
        Host.Run(0.1f);
        Assert.Equal("Treatment", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ExitOpensAfterAnAdNoClosesYesSavesZeroPointsAndQuits()
    {
        // A nonzero starting score shows that Yes writes 0 rather than leaving the key alone.
        PlayerPrefs.SetInt("Points", 40);
        OnClickButtonsManager menu = Add<OnClickButtonsManager>("Menu");
        menu.ExitCanvas = Host.Create("ExitCanvas");
        menu.ExitCanvas.SetActive(false);
        OnClickExitCanvas prompt = menu.ExitCanvas.AddComponent<OnClickExitCanvas>();
        menu.OnClickExitGame();
        Assert.Equal(1, HZInterstitialAd.shown);
        Assert.True(menu.ExitCanvas.activeSelf);
        // Both the prompt's No button and the menu's OnClickNo close the canvas, and neither
        // requests a quit.
        prompt.OnClickNoBtn();
        Assert.False(menu.ExitCanvas.activeSelf);
        menu.OnClickExitGame();
        menu.OnClickNo();
        Assert.False(menu.ExitCanvas.activeSelf);
        Assert.False(Host.QuitRequested);
        prompt.OnClickYesBtn();
        Assert.Equal(0, PlayerPrefs.GetInt("Points", -1));
        Assert.True(Host.QuitRequested);
        // The flag is cleared so the next check proves that OnClickCloseGame quits on its own,
        // without the prompt.
        Host.QuitRequested = false;
        menu.OnClickCloseGame();
        Assert.True(Host.QuitRequested);
    }

    [Theory]
    [InlineData("Goat", 2, "SheepSound")]
    [InlineData("GreenCow", 1, "CowSound")]
    public void TreatmentShowsOnlyTheChosenAnimalAndRepeatsItsSoundEverySevenSeconds(string animal, int shown, string sound)
    {
        // The animal is chosen before the treatment objects exist and before the first frame runs.
        Add<ChoosenPlayer>("Canvas").OnClickPlayerChoose(animal);
        TreatmentManager treatment = Add<TreatmentManager>("Treatment");
        // The array order is BlackCow 0, GreenCow 1, Goat 2, Sheep 3, so the rows expect Goat at
        // index 2 with the sheep sound and GreenCow at index 1 with the cow sound.
        GameObject[] animals = { treatment.blackCow = Host.Create("BlackCow"), treatment.greenCow = Host.Create("GreenCow"),
            treatment.goat = Host.Create("Goat"), treatment.sheep = Host.Create("Sheep") };
        Host.Frame();
        for (int i = 0; i < animals.Length; i++) Assert.Equal(i == shown, animals[i].activeSelf);
        // Nothing plays before 7 s. The sound starts at 7.0 s, is silent again at 13.9 s and
        // restarts at 14.0 s.
        Host.Run(6.9f);
        Assert.False(Efx.isPlaying);
        Host.Run(0.1f);
        Assert.Equal(sound, Efx.clip.name);
        Assert.True(Efx.isPlaying);
        Host.Run(6.9f);
        Assert.False(Efx.isPlaying);
        Host.Run(0.1f);
        Assert.True(Efx.isPlaying);
    }

    [Fact]
    public void HudShowsTheScoreTogglesTheMusicAndHomeResetsTheCounters()
    {
        Host.BuildScenes = new[] { "Menu", "Level" };
        SceneManager.LoadScene(1);
        Sprite mute = new Sprite(), noMute = new Sprite();
        Text score = null;
        Image volume = null;
        UIButtonManager hud = null;
        Host.Build(() =>
        {
            score = Score();
            volume = Add<Image>("ButtonsCanvas/Panel/BtnVolume");
            hud = Add<UIButtonManager>("ButtonsCanvas");
            hud.muteSprite = mute;
            hud.noMuteSprite = noMute;
            hud.gameObject.AddComponent<LoadPreviousScore>();
        });
        // With Points unset the score reads "0" and the unmuted sprite is shown.
        Assert.Equal("0", score.text);
        Assert.Same(noMute, volume.sprite);
        // Muting drops the music volume to 0 and swaps in the mute sprite; the second click below
        // restores 0.3.
        hud.OnClickMusic();
        Assert.Equal(0f, Music.volume);
        Assert.Same(mute, volume.sprite);
        PlayerPrefs.SetInt("Points", 30);
        // Disabling and re-enabling the HUD makes the score reread Points, now 30, while the mute
        // sprite stays as set.
        hud.gameObject.SetActive(false);
        hud.gameObject.SetActive(true);
        Assert.Equal("30", score.text);
        Assert.Same(mute, volume.sprite);
        hud.OnClickMusic();
        Assert.Equal(0.3f, Music.volume);
        Assert.Same(noMute, volume.sprite);

        GameManager game = Game;
        game.mudCount = game.KillGerms = game.TotalFoodEatingByCow = 3;
        game.AdsToWatchCountToUnlockLevel = game.AdsToWatchCountToUnlockLevelCow = 0;
        game.heightMilk = 1;
        game.bucketFull = game.foodLevelAnimController = true;
        game.currentLaserPicked = "Red";
        // Going home loads build index 0 and zeroes or clears the per-level counters and flags,
        // while both ad counters are set to 3 rather than 0.
        hud.OnClickGoTOHome();
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal((0, 0, 0, 3, 3, 0f, false, false, ""), (game.mudCount, game.KillGerms, game.TotalFoodEatingByCow,
            game.AdsToWatchCountToUnlockLevel, game.AdsToWatchCountToUnlockLevelCow, game.heightMilk, game.bucketFull, game.foodLevelAnimController, game.currentLaserPicked));

        // The menu scene brings its own GameManager again: the kept one stays the only one.
        GameObject again = new GameObject("GameManager");
        Host.Build(() => again.AddComponent<GameManager>());
        // Unity's == reports a destroyed object as null, so this passes only when the duplicate's
        // GameObject has been destroyed.
        Assert.True(again == null);
        Assert.Same(game, Game);
    }
}
