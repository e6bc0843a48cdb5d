// Stand-in for DOTween (DG.Tweening): not the tween library, just the shortcut tweens and the
// DOTweenAnimation component the game calls, moved by the host's frames (StandIn.Host).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>Moves a value from where it is to its end over the duration; 0 sets it at once.</summary>
    public class Tweener
    {
        static readonly List<Tweener> running = new List<Tweener>();
        readonly Transform target;
        readonly Action<Vector3> set;
        readonly Vector3 from, to;
        readonly float duration;
        float elapsed;
        TweenCallback onComplete;

        internal Tweener(Transform target, Vector3 from, Vector3 to, float duration, Action<Vector3> set)
        {
            this.target = target;
            this.from = from;
            this.to = to;
            this.duration = duration;
            this.set = set;
            if (duration <= 0) set(to);
            running.Add(this);
        }

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        internal static void Reset()
        {
            running.Clear();
            DOTweenAnimation.playing.Clear();
        }

        internal static void Update(float deltaTime)
        {
            foreach (Tweener t in running.ToArray())
            {
                if (!t.target) { running.Remove(t); continue; }
                t.elapsed += deltaTime;
                float k = t.duration <= 0 ? 1 : Math.Min(1, t.elapsed / t.duration);
                // Values move linearly here, while DOTween eases by default (Ease.OutQuad) unless
                // another ease is set.
                t.set(t.from + (t.to - t.from) * k);
                if (k < 1) continue;
                running.Remove(t);
                if (t.onComplete != null) t.onComplete();
            }
            foreach (DOTweenAnimation a in DOTweenAnimation.playing.ToArray()) a.Step(deltaTime);
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration)
        {
            return new Tweener(t, t.position, endValue, duration, v => t.position = v);
        }

        public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration)
        {
            return new Tweener(t, t.localPosition, endValue, duration, v => t.localPosition = v);
        }

        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration)
        {
            return new Tweener(t, t.localScale, endValue, duration, v => t.localScale = v);
        }

        public static Tweener DOScaleY(this Transform t, float endValue, float duration)
        {
            Vector3 s = t.localScale;
            return new Tweener(t, s, new Vector3(s.x, endValue, s.z), duration, v => t.localScale = new Vector3(t.localScale.x, v.y, t.localScale.z));
        }
    }

    /// <summary>
    /// An animation set up on an object as the scene does: an id, a duration and the handlers its
    /// completion runs. Play, pause and rewind act on every DOTweenAnimation of the same object.
    /// </summary>
    public class DOTweenAnimation : MonoBehaviour
    {
        internal static readonly List<DOTweenAnimation> playing = new List<DOTweenAnimation>();
        public string id = "";
        public float duration = 1f;
        public Action onComplete;
        public float elapsed;

        public bool isPlaying { get { return playing.Contains(this); } }

        IEnumerable<DOTweenAnimation> Same() { return GetComponents<DOTweenAnimation>(); }

        public void DOPlay() { foreach (DOTweenAnimation a in Same()) a.Play(); }
        public void DOPlayById(string id) { foreach (DOTweenAnimation a in Same().Where(a => a.id == id)) a.Play(); }
        public void DOPause() { foreach (DOTweenAnimation a in Same()) playing.Remove(a); }

        public void DORewind()
        {
            foreach (DOTweenAnimation a in Same())
            {
                playing.Remove(a);
                a.elapsed = 0;
            }
        }

        void Play()
        {
            if (elapsed < duration && !isPlaying) playing.Add(this);
        }

        /// <summary>
        /// Unlike the real DOTweenAnimation, which tweens a property of its target, this stub
        /// changes nothing. Step only counts time and runs onComplete once the duration is reached.
        /// </summary>
        internal void Step(float deltaTime)
        {
            if (!this) { playing.Remove(this); return; }
            elapsed += deltaTime;
            if (elapsed < duration) return;
            playing.Remove(this);
            if (onComplete != null) onComplete();
        }
    }
}
