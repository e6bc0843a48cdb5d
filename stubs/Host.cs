// Stand-in for the Unity player (the host program): keeps the scene's objects, runs the frames
// (Start, Update, coroutines, tweens, ad events) on a clock that moves only here, and sends the
// mouse and trigger messages a player's input would. The example and the tests drive it.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace StandIn
{
    public static class Host
    {
        public const int FramesPerSecond = 50;
        public const float FrameTime = 1f / FramesPerSecond;

        /// <summary>Scene names by build index, as the build settings list them.</summary>
        public static string[] BuildScenes = new string[0];

        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static List<Component> loading;
        internal static int frame, levelLoadFrame;
        static readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>Empties the scene, the clock, the prefs and every stand-in's state.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) Object.Destroy(go);
            coroutines.Clear();
            frame = levelLoadFrame = SceneManager.active = 0;
            BuildScenes = new string[0];
            QuitRequested = false;
            PlayerPrefs.ints.Clear();
            DG.Tweening.Tweener.Reset();
            Heyzap.HZIncentivizedAd.Reset();
            Heyzap.HZInterstitialAd.shown = 0;
            VoxelBusters.NativePlugins.NPBinding.Sharing.shared.Clear();
        }

        /// <summary>
        /// Builds a scene as Unity loads one: the objects are created and wired first, then the
        /// active ones get Awake and OnEnable; Start follows on the next frame.
        /// </summary>
        public static void Build(System.Action scene)
        {
            List<Component> added = loading = new List<Component>();
            try { scene(); } finally { loading = null; }
            foreach (Component c in added)
                if (c && c.gameObject.activeInHierarchy) c.Wake();
        }

        /// <summary>The object at a path such as "Canvas/Panel/Text", made with its parents where missing.</summary>
        public static GameObject Create(string path)
        {
            Transform t = null;
            foreach (string part in path.Split('/'))
            {
                Transform next = t == null ? objects.FirstOrDefault(go => go.transform.parent == null && go.name == part)?.transform : t.Find(part);
                if (next == null)
                {
                    next = new GameObject(part).transform;
                    next.SetParent(t);
                }
                t = next;
            }
            return t.gameObject;
        }

        /// <summary>One frame: Start for new behaviours, the clock, Update, coroutines, tweens, ad events.</summary>
        public static void Frame()
        {
            foreach (MonoBehaviour b in Live().Where(b => !b.started).ToArray())
            {
                b.started = true;
                b.Call("Start", null);
            }
            frame++;
            foreach (MonoBehaviour b in Live().ToArray()) b.Call("Update", null);
            foreach (Coroutine c in coroutines.ToArray())
                if (!c.owner || !c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
                else if (frame >= c.resumeFrame) Step(c);
            DG.Tweening.Tweener.Update(FrameTime);
            Heyzap.HZIncentivizedAd.Deliver();
        }

        /// <summary>Runs frames until the clock has moved by the given seconds.</summary>
        public static void Run(float seconds)
        {
            for (int n = (int)System.Math.Round(seconds * FramesPerSecond); n > 0; n--) Frame();
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            return objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components).OfType<MonoBehaviour>().Where(b => b.enabled);
        }

        internal static void Step(Coroutine c)
        {
            coroutines.Remove(c);
            if (!c.routine.MoveNext()) return;
            WaitForSeconds wait = c.routine.Current as WaitForSeconds;
            c.resumeFrame = frame + System.Math.Max(1, (int)System.Math.Ceiling((wait == null ? 0 : wait.seconds) * FramesPerSecond - 0.001));
            coroutines.Add(c);
        }

        /// <summary>The player presses the object: OnMouseDown on its scripts.</summary>
        public static void Press(GameObject target)
        {
            Input.mousePosition = target.transform.position;
            target.Send("OnMouseDown", null);
        }

        /// <summary>The held object is dragged to a screen point: OnMouseDrag on its scripts.</summary>
        public static void Drag(GameObject target, Vector3 screenPoint)
        {
            Input.mousePosition = screenPoint;
            target.Send("OnMouseDrag", null);
        }

        public static void Release(GameObject target) { target.Send("OnMouseUp", null); }

        public static void Click(GameObject target)
        {
            Press(target);
            Release(target);
        }

        /// <summary>Two 2D colliders meet: OnTriggerEnter2D on the scripts of both.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            a.Send("OnTriggerEnter2D", b.GetComponent<Collider2D>());
            b.Send("OnTriggerEnter2D", a.GetComponent<Collider2D>());
        }
    }
}
