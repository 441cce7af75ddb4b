using UnityEngine;

namespace Beam.UI
{
    /// <summary>
    /// Null version of RadialBarViewAdapterBase. Its usage will be considered a bug and will be logged as such.
    /// </summary>
    public class NullRadialBarViewAdapter : RadialBarViewAdapterBase
    {
        /// <summary>
        /// One shared instance; any use of it is treated as a bug.
        /// </summary>
        public static NullRadialBarViewAdapter Instance { get; } = new NullRadialBarViewAdapter();
        public override ICanvasGroupViewAdapter CanvasGroup => NullViewAdapter<NullCanvasGroupViewAdapter>.Instance;
        public override IFilledImageViewAdapter RadialBar => NullViewAdapter<NullFilledImageViewAdapter>.Instance;

        /// <summary>
        /// Calling this logs an error but does not throw, so play continues while the bug shows in
        /// the console.
        /// </summary>
        public override void SetIcon(IconType iconType)
        {
            Debug.LogError("NullRadialBarViewAdapter::SetIcon:: Not implemented!");
        }
    }
}
