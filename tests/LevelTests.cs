using DG.Tweening;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void FishTabletThenTheClipCarriesTheGermToTheTray()
    {
        // The tray must be a collider so that touching the clip tip to it counts.
        ExampleManagerLevel3 m = Manager<ExampleManagerLevel3>();
        Text score = Score();
        DOTweenAnimation gameOver = GameOver();
        // Set before the run so the last assert has a known home position to compare against.
        Game.oldPosClipFish = new Vector3(-2, -2);
        tk2dSpriteAnimator fish = m.Fish.AddComponent<tk2dSpriteAnimator>();
        fish.Play("Tablet");
        m.FishSkeletonGerm.SetActive(false);
        m.FishTray.name = "TrayForFish";
        m.FishTray.AddComponent<Collider2D>();
        DOTweenAnimation trayAppear = Anim(m.FishTray, "TrayAppear"), trayAway = Anim(m.FishTray, "TrayDisapear");
        DOTweenAnimation clipAppear = Anim(m.ClipForFish, "ClipAppear");
        tk2dSprite clip = Sprite(m.ClipForFish, "pin-piker", "pin-piker2");
        MeshRenderer skeletonOnTray = m.FishSkelTray.AddComponent<MeshRenderer>();
        skeletonOnTray.enabled = false;
        GameObject tip = Host.Create("ClipForFish/Tip");
        tip.AddComponent<Collider2D>();
        tip.AddComponent<FishCollider>();

        Add<TabletAnimationController>("Tablet").StartTableAnim();
        // The tablet animation takes two seconds: at 1.9 s the germ is still hidden, at 2.0 s it
        // shows.
        Host.Run(1.9f);
        Assert.False(m.FishSkeletonGerm.activeSelf);
        Host.Run(0.1f);
        // Unity's == reports a destroyed object as null while the reference stays, so this checks
        // "== null" rather than using Assert.Null.
        Assert.True(m.Fish == null && !fish.Playing);
        Assert.True(m.FishSkeletonGerm.activeSelf);
        Assert.True(trayAppear.isPlaying && clipAppear.isPlaying);
        Assert.NotNull(m.ClipForFish.GetComponent<DragLevelThree>());

        // With nothing held, touching the tray does not show the skeleton.
        Host.Touch(tip, m.FishTray);
        Assert.False(skeletonOnTray.enabled);
        // Taking the germ closes the clip (sprite 1) and destroys the germ and its mouth hint.
        Host.Touch(tip, Collider("FishGerm"));
        Assert.Equal(1, clip.spriteId);
        Assert.True(m.FishSkeletonGerm == null && m.FishMouthHint == null);
        // Dropping on the tray opens the clip again, shows the skeleton and ends dragging.
        Host.Touch(tip, m.FishTray);
        Assert.Equal(0, clip.spriteId);
        Assert.True(skeletonOnTray.enabled);
        Assert.Null(m.ClipForFish.GetComponent<DragLevelThree>());
        // The game-over canvas waits one second after the drop: not yet at 0.9 s, playing at 1.0
        // s.
        Host.Run(0.9f);
        Assert.False(gameOver.isPlaying);
        Host.Run(0.1f);
        Assert.True(trayAway.isPlaying && gameOver.isPlaying);
        Assert.Equal("10", score.text);
        Assert.Equal(Game.oldPosClipFish, m.ClipForFish.transform.position);
    }

    [Fact]
    public void FishButtonDropsTheGermAndEndsTheLevel()
    {
        ExampleManagerLevel3 m = Manager<ExampleManagerLevel3>();
        DOTweenAnimation gameOver = GameOver();
        // OnClickFishDisable sets the germ's velocity to (1, 1, 1) and gravity on, and ends the
        // level at once.
        Rigidbody germ = m.FishSkeletonGerm.AddComponent<Rigidbody>();
        Add<OnClickFish>("FishButton").OnClickFishDisable();
        Assert.Equal(new Vector3(1, 1, 1), germ.velocity);
        Assert.True(germ.useGravity);
        Assert.True(gameOver.isPlaying);
    }

    [Fact]
    public void EachLaserKillsTenGermsOfItsColourAndAllThreeEndTheLevel()
    {
        ExampleManagerLaser m = Manager<ExampleManagerLaser>();
        DOTweenAnimation gameOver = GameOver();
        ErrorJugar error = m.gameObject.AddComponent<ErrorJugar>();
        error.yellowGermTxt = m.yellowGermCountText = Add<Text>("Canvas/YellowCount");
        error.greenGermTxt = m.redGermCountText = Add<Text>("Canvas/RedCount");
        error.blueGermTxt = m.blueGermCountText = Add<Text>("Canvas/BlueCount");
        // homes, lasers and texts share one order (yellow, red, blue), so index l picks matching
        // entries.
        Vector3[] homes = { Game.oldPosYellowLeser = new Vector3(-1, -1), Game.oldPosRedLaser = new Vector3(-2, -2), Game.oldPosBlueLaser = new Vector3(-3, -3) };
        GameObject[] lasers = { m.Yellow, m.Red, m.Blue };
        Text[] texts = { m.yellowGermCountText, m.redGermCountText, m.blueGermCountText };
        // The same list goes on every laser; laser l must end on sprite id l.
        string[] doneSprites = { "lazer2.p", "Lazer-3", "lazer-1" };
        foreach (GameObject laser in lasers) laser.AddComponent<DragLevelLaser>();
        // First pass has no tip: it only checks picking, hints, and the 0.5 s return home on
        // release.
        Host.Press(m.Yellow);
        Host.Drag(m.Yellow, new Vector3(3, 3));
        Assert.Equal("Yellow", Game.currentLaserPicked);
        Assert.False(m.YellowHint.activeSelf);
        Assert.True(m.YellowMouthHint.activeSelf);
        Host.Release(m.Yellow);
        Host.Run(0.5f);
        Assert.Equal(Game.oldPosYellowLeser, m.Yellow.transform.localPosition);
        Assert.True(m.YellowHint.activeSelf);

        for (int l = 0; l < lasers.Length; l++)
        {
            tk2dSprite sprite = Sprite(lasers[l], doneSprites);
            GameObject tip = Host.Create(lasers[l].name + "/Tip");
            tip.AddComponent<Collider2D>();
            tip.AddComponent<LaserCollider>();
            Host.Press(lasers[l]);
            Host.Drag(lasers[l], new Vector3(3, 3));
            GameObject other = Collider("Germ");
            // (l + 1) % 3 tags the germ with the next colour: yellow→Red, red→Blue, blue→Yellow. A
            // laser must leave it alive.
            other.tag = lasers[(l + 1) % 3].name + "Germ";
            Host.Touch(tip, other);
            Assert.True(other != null);
            // Ten matching kills count the shown total down 9, 8 … 0.
            for (int n = 9; n >= 0; n--)
            {
                GameObject germ = Collider("Germ");
                germ.tag = lasers[l].name + "Germ";
                Host.Touch(tip, germ);
                Assert.True(germ == null);
                Assert.Equal(n.ToString(), texts[l].text);
            }
            Assert.Null(lasers[l].GetComponent<DragLevelLaser>());
            Assert.Equal(l, sprite.spriteId);
            Assert.Equal(l + 1, Game.KillGerms);
            Host.Run(0.5f);
            Assert.Equal(homes[l], lasers[l].transform.localPosition);
            // Only the third laser (l == 2) ends the level; KillGerms has then reached 3.
            Assert.Equal(l == 2, gameOver.isPlaying);
        }
    }

    [Fact]
    public void WashSoapRinseSoapRinseShampooRinseShampooRinseEndsTheLevel()
    {
        ExampleManagerLevelWash m = Manager<ExampleManagerLevelWash>();
        LevelWashOnCompleteManager wash = m.gameObject.AddComponent<LevelWashOnCompleteManager>();
        m.WaterParticleSystem = Add<ParticleSystem>("Water");
        m.WaterAnimation.AddComponent<tk2dSpriteAnimator>();
        m.WaterAnimation.SetActive(false);
        DOTweenAnimation scaleUp = Anim(m.SoapJhag, "SoapJhagScaleUp", 1f, wash.OnCompleteSoapJhagScaleUp);
        Anim(m.SoapJhag, "SoapJhagScaleDown", 1f, wash.OnCompleteSoapJhagScaleDown);
        DOTweenAnimation gameOver = GameOver();
        Button cube = LockedButton("MagicCube");
        // Only the top-right corners are placed at (4, 4). (2, 2) counts as inside the area and
        // (5, 2) as outside.
        At(m.SoapTR, 4, 4);
        At(m.WatersuckerTR, 4, 4);
        m.WatersuckerHint.SetActive(false);
        m.Soap.AddComponent<DragLevelWash>();

        Host.Press(m.Soap);
        Host.Drag(m.Soap, new Vector3(2, 2));
        Assert.True(scaleUp.isPlaying);
        // Leaving the area stops the scale-up.
        Host.Drag(m.Soap, new Vector3(5, 2));
        Assert.False(scaleUp.isPlaying);
        // The soap returns to this position 0.5 s after its use.
        Game.oldPosSoapLevelWash = new Vector3(-4, 0);
        Use(m.Soap, m.SoapBL, m.SoapTR);
        Assert.Null(m.Soap.GetComponent<DragLevelWash>());
        Assert.True(m.WatersuckerHint.activeSelf);
        Host.Run(0.5f);
        Assert.Equal(Game.oldPosSoapLevelWash, m.Soap.transform.localPosition);
        // Rinsing runs the water for about one second, then hands dragging back to the soap.
        Host.Press(m.Watersucker);
        Host.Drag(m.Watersucker, new Vector3(2, 2));
        Assert.True(m.WaterParticleSystem.isPlaying && m.WaterAnimation.activeSelf);
        Host.Run(1.1f);
        Assert.False(m.WaterParticleSystem.isPlaying || m.WaterAnimation.activeSelf);
        Assert.Null(m.Watersucker.GetComponent<DragLevelWash>());
        Assert.NotNull(m.Soap.GetComponent<DragLevelWash>());

        // The second soap and rinse unlock the cube; the shampoo rounds that follow still do not
        // end the level.
        Use(m.Soap, m.SoapBL, m.SoapTR);
        Use(m.Watersucker, m.WatersuckerBL, m.WatersuckerTR);
        Assert.Null(m.Soap.GetComponent<DragLevelWash>());
        Assert.True(cube.interactable);
        // Two shampoo-and-rinse rounds; only the second ends the level.
        for (int turn = 0; turn < 2; turn++)
        {
            Assert.False(gameOver.isPlaying);
            Use(m.Shampoo, m.SoapBL, m.SoapTR);
            Assert.Null(m.Shampoo.GetComponent<DragLevelWash>());
            Use(m.Watersucker, m.WatersuckerBL, m.WatersuckerTR);
        }
        Assert.True(gameOver.isPlaying);
    }

    /// <summary>
    /// Holds the tool at the area's centre, (BL + TR) / 2, for 1.1 s. That is past the one-second
    /// animations, so their completions fire before release.
    /// </summary>
    static void Use(GameObject tool, GameObject bl, GameObject tr)
    {
        Host.Press(tool);
        Host.Drag(tool, (bl.transform.position + tr.transform.position) * 0.5f);
        Host.Run(1.1f);
        Host.Release(tool);
    }

    [Fact]
    public void MilkRisesWithEachSqueezeUntilFullAndTheTimerStops()
    {
        GameObject milk = Host.Create("Bucket/Milk");
        // The milk starts at half height; every squeeze adds 0.01 to the y scale.
        milk.transform.localScale = new Vector3(1, 0.5f, 1);
        Add<ExampleManagerLevelMilk>("Bucket").milkInside = milk;
        Text timer = Add<Text>("TimerCanvas/Panel/TimerBackground/Timer/TimerText");
        Add<TimerPersonal>("TimerCanvas");
        DOTweenAnimation gameOver = GameOver();
        OnClickThrewMilkNew cow = Add<OnClickThrewMilkNew>("CowUdder");
        Animator cowAnim = cow.gameObject.AddComponent<Animator>();
        OnClickThrewMilkSheepRight sheep = Add<OnClickThrewMilkSheepRight>("SheepUdder");
        Animator sheepAnim = sheep.gameObject.AddComponent<Animator>();
        // One frame lets Start run before time passes: 125 s shows as "2:05".
        Host.Frame();
        Host.Run(125f);
        Assert.Equal("2:05", timer.text);

        cow.OnClickMilk();
        Assert.True(cowAnim.GetBool("StatMilking"));
        cow.OnClickScaleLeft();
        // 0.5 + 0.01 = 0.51, then 0.52 after the sheep. The cow plays MilkingMusic1, the sheep
        // MilkingMusic3.
        Assert.Equal(0.51f, milk.transform.localScale.y, 4);
        Assert.Equal(SoundManager.instance.MilkingMusic1, Efx.clip);
        sheep.OnClickScaleLeft();
        Assert.Equal(0.52f, milk.transform.localScale.y, 4);
        Assert.Equal(SoundManager.instance.MilkingMusic3, Efx.clip);
        // Another 48 squeezes take 0.52 to 1.0, one second apart, and the level must not end
        // before then.
        while (!Game.bucketFull)
        {
            Assert.False(gameOver.isPlaying);
            Host.Run(1f);
            cow.OnClickScaleLeft();
        }
        Assert.True(milk.transform.localScale.y >= 1);
        Assert.True(gameOver.isPlaying);
        Assert.Equal(SoundManager.instance.ClapMusic, Efx.clip);
        // Once the bucket is full, milking no longer starts and the timer stays frozen.
        string final = timer.text;
        sheep.OnClickMilk();
        Assert.False(sheepAnim.GetBool("StatMilkingRight"));
        Host.Run(5f);
        Assert.Equal(final, timer.text);
    }

    [Fact]
    public void FoodPlaysTheActiveAnimalsIdleAndTheThirdMealEndsTheLevel()
    {
        ExampleManagerLevelFood m = Manager<ExampleManagerLevelFood>();
        DOTweenAnimation gameOver = GameOver();
        m.BlackCow.SetActive(false);
        m.GreenCow.SetActive(false);
        tk2dSpriteAnimator sheep = m.Sheep.AddComponent<tk2dSpriteAnimator>(), goat = m.Goat.AddComponent<tk2dSpriteAnimator>();
        FoodOnCompleteManager food = Add<FoodOnCompleteManager>("Food");
        // The first meal plays "Sheep" on the sheep only and hides the basket hint. The third call
        // ends the level.
        food.OnCompleteEatingAnim();
        Assert.Equal("Sheep", sheep.currentClip);
        Assert.Null(goat.currentClip);
        Assert.False(m.PalakBasketHint.activeSelf);
        food.OnCompleteEatingAnim();
        Assert.False(gameOver.isPlaying);
        food.OnCompleteEatingAnim();
        Assert.True(gameOver.isPlaying);
    }
}
