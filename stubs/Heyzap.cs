// Stand-in for the Heyzap ads SDK: no ad service and no ad is shown. Fetch makes one ad ready and
// Show plays it: the listener set at delivery time hears its events, one a frame, on later frames.
using System.Collections.Generic;

namespace Heyzap
{
    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string state, string tag);

        /// <summary>Set by the host: the viewer skips the next videos.</summary>
        public static bool viewerSkips;

        static bool fetched;
        static AdDisplayListener listener;
        static readonly Queue<string> events = new Queue<string>();

        public static void Fetch() { fetched = true; }
        public static bool IsAvailable() { return fetched; }
        public static void SetDisplayListener(AdDisplayListener displayListener) { listener = displayListener; }

        public static void Show()
        {
            if (!fetched)
            {
                events.Enqueue("failed");
                return;
            }
            fetched = false;
            events.Enqueue("audio_starting");
            events.Enqueue("audio_finished");
            events.Enqueue(viewerSkips ? "incentivized_result_incomplete" : "incentivized_result_complete");
        }

        internal static void Deliver()
        {
            if (events.Count > 0 && listener != null) listener(events.Dequeue(), "default");
        }

        internal static void Reset()
        {
            viewerSkips = fetched = false;
            listener = null;
            events.Clear();
        }
    }

    public static class HZInterstitialAd
    {
        /// <summary>How many interstitials have been shown.</summary>
        public static int shown;

        public static void Show() { shown++; }
    }
}
