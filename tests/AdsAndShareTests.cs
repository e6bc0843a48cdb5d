using DG.Tweening;
using Heyzap;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;
using Xunit;

public class AdsAndShareTests : GameTest
{
    const string NotAvailable = "Unfortunately, video is not available at the moment try again, later.";

    [Fact]
    public void ThreeCompletedVideosUnlockTheGoat()
    {
        Host.BuildScenes = new[] { "Menu", "ChooseGoat" };
        SceneManager.LoadScene(1);
        PlayerPrefs.SetInt("VideoCount", 1);
        Music.volume = 0.3f;
        GameObject lockButton = Host.Create("Canvas/btnTaniaLock");
        OnClickLoadVideo loader = Add<OnClickLoadVideo>("Canvas");
        loader.btnLockTania = lockButton;
        loader.canvasLock = Host.Create("VideoCountCanvas");
        loader.canvasLock.SetActive(false);
        VideoCountCanvasScript videos = loader.canvasLock.AddComponent<VideoCountCanvasScript>();
        Text label = videos.txtVideos = Add<Text>("VideoCountCanvas/Text");

        loader.OnClickActiveCanvasLock();
        Assert.Equal("1 / 3 Video", label.text);
        videos.HideVideoCountCanvas();
        Assert.False(videos.gameObject.activeSelf);
        loader.OnClickActiveCanvasLock();
        Assert.Equal(Color.white, label.color);
        videos.OnClickLoadRewardedVideo();
        Assert.Equal(NotAvailable, label.text);
        Assert.Equal(Color.red, label.color);

        videos.OnClickLoadRewardedVideo();
        Assert.Equal(Color.white, label.color);
        Host.Frame();
        Assert.Equal(0f, Music.volume);
        Host.Frame();
        Assert.Equal(0.3f, Music.volume);
        Host.Frame();
        Assert.Equal("2 / 3 Video", label.text);

        HZIncentivizedAd.viewerSkips = true;
        videos.OnClickLoadRewardedVideo();
        Host.Run(0.1f);
        Assert.Equal("Ad Not Completed", label.text);
        Assert.Equal(2, PlayerPrefs.GetInt("VideoCount"));

        HZIncentivizedAd.viewerSkips = false;
        videos.OnClickLoadRewardedVideo();
        Host.Run(0.1f);
        Assert.Equal("3 / 3 Video", label.text);
        Assert.False(videos.gameObject.activeSelf);
        Assert.True(lockButton == null);
    }

    [Fact]
    public void ThirdCowVideoUnlocksTheCowAndTheSceneThenOpensUnlocked()
    {
        Host.BuildScenes = new[] { "Menu", "ChooseCow" };
        SceneManager.LoadScene(1);
        PlayerPrefs.SetInt("VideoCountCow", 2);
        HZIncentivizedAd.Fetch();
        GameObject lockButton = Host.Create("btnTaniaLockCow");
        VideoCountCanvasScriptForCow videos = null;
        Host.Build(() =>
        {
            videos = Add<VideoCountCanvasScriptForCow>("VideoCountCanvas");
            videos.txtVideos = Add<Text>("VideoCountCanvas/Text");
        });
        Assert.Equal("2 / 3 Video", videos.txtVideos.text);
        videos.OnClickLoadRewardedVideoCow();
        Host.Run(0.1f);
        Assert.Equal(3, PlayerPrefs.GetInt("VideoCountCow"));
        Assert.False(videos.gameObject.activeSelf);
        Assert.True(lockButton == null);

        SceneManager.LoadScene(1);
        OnClickLoadVideo loader = null;
        Host.Build(() =>
        {
            loader = Add<OnClickLoadVideo>("Canvas");
            loader.btnLockTania = Host.Create("Canvas/btnTaniaLockCow");
        });
        Assert.False(loader.btnLockTania.activeSelf);
    }

    [Fact]
    public void ItemUnlockShowsAnAdAndRemovesTheCubesInTurn()
    {
        GameObject popup = Host.Create("AdsPopupCanvas/Panel");
        DOTweenAnimation show = Anim(popup, "ShowAdsPanelAnim");
        Add<OnClickLockItem>("MagicCube/LockedCanvas/Panel/Button").OnClickShowAdsPanel();
        Assert.True(show.isPlaying);
        Host.Create("MagicCubeClip");
        OnClickLUnock unlock = Add<OnClickLUnock>("AdsPopupCanvas");
        DOTweenAnimation hide = Anim(popup, "HideAdsPanelAnim", 0.5f, unlock.OnHidePanel);
        unlock.txtLoading = Host.Create("AdsPopupCanvas/Panel/Loading");
        unlock.txtLoading.SetActive(false);
        unlock.txtAfterClickPlay = Add<Text>("AdsPopupCanvas/Panel/Text");

        unlock.OnClickPlayButton();
        Assert.True(unlock.txtLoading.activeSelf);
        Assert.Equal("Your ad is being loaded...", unlock.txtAfterClickPlay.text);
        Assert.True(hide.isPlaying);
        Assert.Null(GameObject.Find("MagicCube"));
        Assert.Equal(1, HZInterstitialAd.shown);
        unlock.OnClickPlayButton();
        Assert.Equal(1, HZInterstitialAd.shown);
        Assert.NotNull(GameObject.Find("MagicCubeClip"));

        Host.Run(0.5f);
        Assert.Equal("To unlock this Item for free Please watch this video", unlock.txtAfterClickPlay.text);
        unlock.OnClickPlayButton();
        Assert.Null(GameObject.Find("MagicCubeClip"));
        Assert.Equal(2, HZInterstitialAd.shown);

        Host.Run(0.5f);
        unlock.OnClickPlayButton();
        Assert.Equal(3, HZInterstitialAd.shown);
        unlock.OnClickPlayButton();
        Assert.Equal(3, HZInterstitialAd.shown);
    }

    [Fact]
    public void ShareHidesTheButtonsSharesAScreenshotAndShowsThemAfterTwoSeconds()
    {
        GameObject buttons = Host.Create("Canvas/Buttons");
        OnClickShare share = Add<OnClickShare>("Canvas/Share");
        share.buttonPanel = buttons;
        share.OnClickShareBtn();
        Assert.False(buttons.activeSelf);
        ShareSheet sheet = Assert.Single(NPBinding.Sharing.shared);
        Assert.Equal("https://play.google.com/store/apps/details?id=com.examplegames.cowMilk.freeGame", sheet.Text);
        Assert.True(sheet.screenShotAttached);
        Host.Run(1.9f);
        Assert.False(buttons.activeSelf);
        Host.Run(0.1f);
        Assert.True(buttons.activeSelf);
    }
}
