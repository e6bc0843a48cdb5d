// The start: plays the Unity player's part for the menu and the milking level. It builds the
// objects the scenes hold, wires them as the scenes do, runs the clock and sends the taps a
// player would, printing what the player sees.
using System;
using DG.Tweening;
using Heyzap;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        // Build indexes follow this order: index 0 is MainMenu and index 1 is MilkLevel.
        Host.BuildScenes = new[] { "MainMenu", "MilkLevel" };
        GameObject splash = null;
        OnClickButtonsManager menuButtons = null;
        Text score = null;
        // Everything in the lambda is created and wired before any Awake or OnEnable runs, so
        // fields such as splashScreenPanel are already set when the components wake. Start waits
        // for the next Host.Frame.
        Host.Build(() =>
        {
            new GameObject("GameManager").AddComponent<GameManager>();
            GameObject sound = new GameObject("SoundManager");
            // SoundManager's Awake takes the first AudioSource for effects and the second, looping
            // one for music, so the order of these two lines matters. The menu printout reads the
            // first one's clip.
            sound.AddComponent<AudioSource>();
            sound.AddComponent<AudioSource>().loop = true;
            SoundManager soundManager = sound.AddComponent<SoundManager>();
            soundManager.ButtonPressMusic = new AudioClip { name = "ButtonPress" };
            soundManager.MilkingMusic1 = new AudioClip { name = "Milking", length = 0.2f };
            soundManager.ClapMusic = new AudioClip { name = "Clap", length = 2f };
            new GameObject("ShowAds").AddComponent<ShowAds>();

            splash = Host.Create("MenuCanvas/SplashPanel");
            Host.Create("MenuCanvas").AddComponent<HideSplashScreen>().splashScreenPanel = splash;
            menuButtons = Host.Create("MenuCanvas/Panel").AddComponent<OnClickButtonsManager>();
            score = Host.Create("ButtonsCanvas/Panel/Image/TxtScore").AddComponent<Text>();
            Host.Create("ButtonsCanvas").AddComponent<LoadPreviousScore>();
        });
        // One frame runs every new behaviour's Start before the menu state is printed.
        Host.Frame();
        Console.WriteLine("Menu: splash shown: " + splash.activeSelf + ", score: " + score.text);
        // 1.5 seconds at 50 frames a second is 75 frames.
        Host.Run(1.5f);
        Console.WriteLine("After 1.5 s: splash shown: " + splash.activeSelf);

        // The handler is called directly, as the button's click would call it, without going
        // through Host.Click.
        menuButtons.OnClickGoToLevelNumber(1);
        Console.WriteLine("Milking level pressed: interstitials shown: " + HZInterstitialAd.shown + ", click sound: " + SoundManager.instance.GetComponent<AudioSource>().clip.name + ", scene: " + SceneManager.GetActiveScene().name);

        GameObject milkInside = null, udder = null;
        Text timer = null;
        DOTweenAnimation gameOver = null;
        // The level's objects join those already kept, so GameManager.Instance and
        // SoundManager.instance are still the ones built with the menu.
        Host.Build(() =>
        {
            milkInside = Host.Create("Bucket/MilkInside");
            // The milk's y scale, printed below as its height, starts at 0.
            milkInside.transform.localScale = new Vector3(1, 0, 1);
            Host.Create("Bucket").AddComponent<ExampleManagerLevelMilk>().milkInside = milkInside;
            timer = Host.Create("TimerCanvas/Panel/TimerBackground/Timer/TimerText").AddComponent<Text>();
            Host.Create("TimerCanvas").AddComponent<TimerPersonal>();
            gameOver = Host.Create("GameOverCanvas/Panel").AddComponent<DOTweenAnimation>();
            udder = Host.Create("Cow/Udder");
            udder.AddComponent<Animator>();
            udder.AddComponent<OnClickThrewMilkNew>();
        });

        OnClickThrewMilkNew milking = udder.GetComponent<OnClickThrewMilkNew>();
        // Squeezes go on until the game code sets bucketFull. Each one is a milk tap, a scale tap
        // and then 0.5 s, which is 25 frames, so whatever the taps start has time to run.
        for (int squeeze = 1; !GameManager.Instance.bucketFull; squeeze++)
        {
            milking.OnClickMilk();
            milking.OnClickScaleLeft();
            Host.Run(0.5f);
            // Every 20th squeeze is printed, and so is the last one whatever its number.
            if (squeeze % 20 == 0 || GameManager.Instance.bucketFull)
                Console.WriteLine("Squeeze " + squeeze + ": milk height " + milkInside.transform.localScale.y.ToString("0.00") + ", timer " + timer.text);
        }
        Console.WriteLine("Bucket full: game-over panel playing: " + gameOver.isPlaying + ", timer stays " + timer.text);
    }
}
