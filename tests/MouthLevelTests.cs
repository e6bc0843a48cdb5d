/*
 * Plays the two mouth levels end to end in the StandIn host. The GameTest helpers build each
 * manager with its hints, colliders, sprites and tweens, and the tools are driven with press,
 * drag, touch and click events and simulated time. The first test runs brush, clip and cotton in
 * turn, each step unlocking the next, and ends with game over and the score raised. The second
 * runs the injection taps and then the bandage. After each step the checks look at which drag
 * components, hints and buttons are present, so any change in how the tools hand over control
 * fails here.
 */
using DG.Tweening;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MouthLevelTests : GameTest
{
    [Fact]
    public void BrushThenClipThenCottonEndTheLevelWithTenPoints()
    {
        // Both managers are built because finishing the clip step hands over to level three's
        // injection.
        ExampleManagerLevel2 m = Manager<ExampleManagerLevel2>();
        ExampleManagerLevel3 m3 = Manager<ExampleManagerLevel3>();
        LevelTwoOnCompleteManager done = m.gameObject.AddComponent<LevelTwoOnCompleteManager>();
        PlayerPrefs.SetInt("Points", 20);
        Text score = Score();
        DOTweenAnimation gameOver = GameOver();
        Button cube = LockedButton("MagicCube");
        // The brush must return to this saved spot once its step is done.
        Game.oldPosBrush = new Vector3(-5, 0);
        m.Brush.AddComponent<BoxCollider>();
        m.Brush.AddComponent<MeshRenderer>();
        m.Brush.AddComponent<DragLevelTwo>();
        // The tip starts with its collider and renderer off; the first drag shows it.
        GameObject brushTip = Host.Create("Brush/Tip");
        brushTip.AddComponent<BoxCollider>().enabled = false;
        brushTip.AddComponent<MeshRenderer>().enabled = false;
        At(brushTip, 1, 0);
        m.BrushMouthHint.AddComponent<MeshRenderer>();
        At(m.BrushTR, 4, 4);
        // This is a 1 s fade, and when it completes it calls DestroySandDrag, which ends the brush
        // step.
        DOTweenAnimation fading = Anim(Host.Create("RedGermBrush"), "RedGermBrushFading", 1f, done.DestroySandDrag);
        m.ClipHint.SetActive(false);

        Host.Press(m.Brush);
        Host.Drag(m.Brush, new Vector3(1, 2));
        Assert.True(fading.isPlaying);
        Assert.Equal(SoundManager.instance.SandSctrechMusic, Efx.clip);
        Assert.True(brushTip.GetComponent<MeshRenderer>().enabled);
        // The fade runs 0.5 s. Moving to (3, 2) then pauses it and stops the scrub sound, and a
        // further 1 s passes while paused, so the brush is still draggable.
        Host.Run(0.5f);
        Host.Drag(m.Brush, new Vector3(3, 2));
        Assert.False(fading.isPlaying);
        Assert.False(Efx.isPlaying);
        Host.Run(1f);
        Assert.NotNull(m.Brush.GetComponent<DragLevelTwo>());
        // Back at (1, 2) the fade resumes; 0.5 s already done plus 1.1 s more passes the 1 s
        // length, and DestroySandDrag fires.
        Host.Drag(m.Brush, new Vector3(1, 2));
        Host.Run(1.1f);
        Assert.Null(m.Brush.GetComponent<DragLevelTwo>());
        // Completion strips DragLevelTwo, puts the brush back at oldPosBrush, unlocks MagicCube
        // and shows the clip hint.
        Assert.Equal(Game.oldPosBrush, m.Brush.transform.localPosition);
        Assert.True(cube.interactable);
        Assert.True(m.ClipHint.activeSelf);

        tk2dSprite clip = Sprite(m.Clip, "pin-piker", "pin-piker.close");
        GameObject clipTip = Host.Create("Clip/Tip");
        clipTip.AddComponent<Collider2D>();
        clipTip.AddComponent<tk2dSprite>().Collection = clip.Collection;
        clipTip.AddComponent<ClipCollider>();
        GameObject tray = Collider("TrayForClip");
        DOTweenAnimation trayAppear = Anim(tray, "TrayAppear"), trayAway = Anim(tray, "TrayDisapear");
        MeshRenderer[] pieces = { Add<MeshRenderer>("TrayForClip/TrayKantee1"), Add<MeshRenderer>("TrayForClip/TrayKantee2") };
        pieces[0].enabled = pieces[1].enabled = false;
        // Picking up the clip brings the tray in and moves the hint from the clip to the left side
        // of the mouth.
        Host.Press(m.Clip);
        Host.Drag(m.Clip, new Vector3(1, 1));
        Assert.True(trayAppear.isPlaying);
        Assert.False(m.ClipHint.activeSelf);
        Assert.True(m.leftClipMouthHint.activeSelf);

        // Touching the tray before anything is picked has no visible effect. Grabbing from
        // KantaLeft switches the clip to sprite 1 and removes the left mouth hint.
        Host.Touch(clipTip, tray);
        Host.Touch(clipTip, Collider("KantaLeft"));
        Assert.Equal(1, clip.spriteId);
        Assert.True(m.leftClipMouthHint == null);
        // Dropping on the tray shows the first piece and sets the clip back to sprite 0; one piece
        // alone does not yet hand over to the injection.
        Host.Touch(clipTip, tray);
        Assert.True(pieces[0].enabled);
        Assert.Equal(0, clip.spriteId);
        Assert.Null(m3.Injection.GetComponent<DragLevelThree>());
        // The second piece completes the step: the tray animates away, the clip loses
        // DragLevelTwo, and the injection gains DragLevelThree with both of its hints shown.
        Host.Touch(clipTip, Collider("KantaRight"));
        Host.Touch(clipTip, tray);
        Assert.True(pieces[1].enabled);
        Assert.True(trayAway.isPlaying);
        Assert.Null(m.Clip.GetComponent<DragLevelTwo>());
        Assert.NotNull(m3.Injection.GetComponent<DragLevelThree>());
        Assert.True(m3.InjectionHint.activeSelf && m3.InjectionTextHint.activeSelf);

        m.Cotton.AddComponent<DragLevelTwo>();
        At(m.CottonTR, 4, 4);
        // This is the cotton's 1 s fade, and it calls DestroyDragCotton when it finishes.
        Anim(Host.Create("LightRedGerm"), "FadeOutLightRedGerm", 1f, done.DestroyDragCotton);
        Host.Press(m.Cotton);
        Host.Drag(m.Cotton, new Vector3(2, 2));
        // At 0.9 s the level is not over; by 1.1 s the game-over tween plays.
        Host.Run(0.9f);
        Assert.False(gameOver.isPlaying);
        Host.Run(0.2f);
        Assert.True(gameOver.isPlaying);
        // The stored 20 points plus 10 give 30, shown on screen and written back to Points.
        Assert.Equal("30", score.text);
        Assert.Equal(30, PlayerPrefs.GetInt("Points"));
        Assert.True(m.CottonHint == null);
    }

    [Fact]
    public void InjectionTapsShrinkTheGermThenTheBandageEndsTheLevel()
    {
        ExampleManagerLevel3 m = Manager<ExampleManagerLevel3>();
        m.Bandege.name = "Bandge";
        DOTweenAnimation gameOver = GameOver();
        Button cube = LockedButton("MagicCubeClip");
        Game.oldPosInjection = new Vector3(-4, 0);
        Game.oldPosBandege = new Vector3(-6, 0);
        tk2dSprite syringe = Sprite(m.Injection, "injaction", "injectionfilling");
        // The tap button starts disabled; only reaching the germ turns it on.
        tk2dButton button = m.Injection.AddComponent<tk2dButton>();
        button.enabled = false;
        // Taps are sent to the manager object, which carries OnClickInjectionManager.
        button.targetObject = m.gameObject;
        m.gameObject.AddComponent<OnClickInjectionManager>();
        m.Injection.AddComponent<DragLevelThree>();
        GameObject tip = Host.Create("Injection/Tip");
        tip.AddComponent<Collider2D>();
        tip.AddComponent<InjectionCollider>();
        m.BandegeHint.SetActive(false);

        // Dragging hides the injection hint and shows the left-mouth hint.
        Host.Press(m.Injection);
        Host.Drag(m.Injection, new Vector3(3, 3));
        Assert.False(m.InjectionHint.activeSelf);
        Assert.True(m.leftInjectionMouthHint.activeSelf);
        // Reaching the left germ ends dragging, enables tapping and snaps the syringe to (1.2,
        // -6.4, 2).
        Host.Touch(tip, Collider("RedGermLeft"));
        Assert.Null(m.Injection.GetComponent<DragLevelThree>());
        Assert.True(button.enabled);
        Assert.Equal(new Vector3(1.2f, -6.4f, 2), m.Injection.transform.localPosition);

        Host.Click(m.Injection);
        // After the first tap and 0.2 s, the germ is at half scale and the syringe shows sprite 1.
        Host.Run(0.2f);
        Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), m.leftTransparentRedGerm.transform.localScale);
        Assert.Equal(1, syringe.spriteId);
        Host.Click(m.Injection);
        // The second tap shrinks the germ to zero and disables the button. The bandage unlocks
        // only 0.2 s later, once the syringe is back at oldPosInjection.
        Host.Run(0.4f);
        Assert.Equal(new Vector3(0, 0, 0), m.leftTransparentRedGerm.transform.localScale);
        Assert.False(button.enabled);
        Assert.Null(m.Bandege.GetComponent<DragLevelThree>());
        Host.Run(0.2f);
        Assert.Equal(Game.oldPosInjection, m.Injection.transform.localPosition);
        Assert.NotNull(m.Bandege.GetComponent<DragLevelThree>());
        Assert.True(m.BandegeHint.activeSelf);
        Assert.True(cube.interactable);

        At(m.BandegeTR, 4, 4);
        Host.Press(m.Bandege);
        // Released at (5, 2), with BandegeTR at (4, 4), the bandage is back at oldPosBandege after
        // 0.5 s and the level does not end.
        Host.Drag(m.Bandege, new Vector3(5, 2));
        Host.Release(m.Bandege);
        Host.Run(0.5f);
        Assert.Equal(Game.oldPosBandege, m.Bandege.transform.localPosition);
        Assert.False(gameOver.isPlaying);
        Host.Press(m.Bandege);
        // A drag to (2, 2) ends the level at once, removes the drag script and leaves the bandage
        // at a fixed position.
        Host.Drag(m.Bandege, new Vector3(2, 2));
        Assert.True(gameOver.isPlaying);
        Assert.Null(m.Bandege.GetComponent<DragLevelThree>());
        Assert.Equal(new Vector3(4.374262f, -2.343019f, 2), m.Bandege.transform.localPosition);
    }
}
