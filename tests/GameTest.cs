using System;
using System.Reflection;
using DG.Tweening;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty engine holding what the menu scene keeps across loads: the
/// GameManager, the "SoundManager" object (effects source, music source, clips) and ShowAds.
/// </summary>
public abstract class GameTest
{
    /// <summary>
    /// xUnit builds a new instance per test, so every test starts from Host.Reset. The Build block
    /// stands in for the menu scene's objects that survive scene loads.
    /// </summary>
    protected GameTest()
    {
        Host.Reset();
        Host.Build(() =>
        {
            new GameObject("GameManager").AddComponent<GameManager>();
            GameObject sound = new GameObject("SoundManager");
            sound.AddComponent<AudioSource>();
            // Order matters: Efx reads the first AudioSource and Music the second, looping one.
            sound.AddComponent<AudioSource>().loop = true;
            SoundManager soundManager = sound.AddComponent<SoundManager>();
            // Each public AudioClip field gets its own clip named after the field. Tests can then
            // compare Efx.clip with a field, or its name with a string such as "SheepSound".
            foreach (FieldInfo f in typeof(SoundManager).GetFields())
                if (f.FieldType == typeof(AudioClip)) f.SetValue(soundManager, new AudioClip { name = f.Name });
            new GameObject("ShowAds").AddComponent<ShowAds>();
        });
    }

    protected static GameManager Game { get { return GameManager.Instance; } }
    /// <summary>
    /// Index 0 and 1 follow the AddComponent order in the constructor.
    /// </summary>
    protected static AudioSource Efx { get { return SoundManager.instance.GetComponents<AudioSource>()[0]; } }
    protected static AudioSource Music { get { return SoundManager.instance.GetComponents<AudioSource>()[1]; } }

    protected static T Add<T>(string path) where T : Component, new() { return Host.Create(path).AddComponent<T>(); }
    protected static GameObject Collider(string path) { return Add<Collider2D>(path).gameObject; }
    protected static void At(GameObject go, float x, float y) { go.transform.position = new Vector3(x, y); }
    protected static Text Score() { return Add<Text>("ButtonsCanvas/Panel/Image/TxtScore"); }
    /// <summary>
    /// Level tests take "GameOver" starting to play as the sign that a level has ended.
    /// </summary>
    protected static DOTweenAnimation GameOver() { return Anim(Host.Create("GameOverCanvas/Panel"), "GameOver"); }

    /// <summary>
    /// Starts non-interactable so a test can see the level unlock it.
    /// </summary>
    protected static Button LockedButton(string cube)
    {
        Button button = Add<Button>(cube + "/LockedCanvas/Panel/Button");
        button.interactable = false;
        return button;
    }

    /// <summary>
    /// The duration defaults to one second, so a completion callback fires once Host.Run has
    /// covered it.
    /// </summary>
    protected static DOTweenAnimation Anim(GameObject go, string id, float duration = 1f, Action done = null)
    {
        DOTweenAnimation anim = go.AddComponent<DOTweenAnimation>();
        anim.id = id;
        anim.duration = duration;
        anim.onComplete = done;
        return anim;
    }

    /// <summary>
    /// spriteId is the index into names: with ("pin-piker", "pin-piker2"), id 1 means the second
    /// sprite.
    /// </summary>
    protected static tk2dSprite Sprite(GameObject go, params string[] names)
    {
        tk2dSprite sprite = go.AddComponent<tk2dSprite>();
        sprite.Collection = new tk2dSpriteCollectionData { spriteNames = names };
        return sprite;
    }

    /// <summary>A level's manager with each GameObject field wired to an object named as the field.</summary>
    protected static T Manager<T>() where T : MonoBehaviour, new()
    {
        // GetFields() without flags returns public fields only. Each public GameObject field gets
        // a fresh object whose name equals the field name.
        T manager = new GameObject(typeof(T).Name).AddComponent<T>();
        foreach (FieldInfo f in typeof(T).GetFields())
            if (f.FieldType == typeof(GameObject)) f.SetValue(manager, Host.Create(f.Name));
        return manager;
    }
}
