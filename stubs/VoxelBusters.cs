// Stand-in for Voxel Busters' native sharing plugin: the share sheet is the phone's, so this one
// keeps what was shared and calls back at once.
using System.Collections.Generic;

namespace VoxelBusters.NativePlugins
{
    public enum eShareResult { CLOSED }

    public class ShareSheet
    {
        public string Text;
        public bool screenShotAttached;

        public void AttachScreenShot() { screenShotAttached = true; }
    }

    public class Sharing
    {
        public delegate void SharingCompletion(eShareResult result);

        /// <summary>Every sheet shown so far.</summary>
        public readonly List<ShareSheet> shared = new List<ShareSheet>();

        public void ShowView(ShareSheet sheet, SharingCompletion onCompletion)
        {
            shared.Add(sheet);
            onCompletion(eShareResult.CLOSED);
        }
    }

    public static class NPBinding
    {
        public static Sharing Sharing { get; } = new Sharing();
    }
}

namespace VoxelBusters.Utility
{
    /// <summary>Only the namespace is used by the game.</summary>
    public static class UtilityNamespace { }
}
