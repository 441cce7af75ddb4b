/*
 * Null version of the action HUD element, shared through one static instance; each of its press,
 * key, fill and action slots resolves to the matching shared null label or filled-image adapter
 * instead of a scene object.
 */
using UnityEngine;

namespace Beam.UI
{
    /// <summary>
    /// Null version of ActionHudElementViewAdapterBase.
    /// </summary>
    public class NullActionHudElementViewAdapter : ActionHudElementViewAdapterBase
    {
        public static NullActionHudElementViewAdapter Instance { get; } = new NullActionHudElementViewAdapter();
        
        /// <summary>
        /// PressLabel, KeyLabel and ActionLabel all return the same shared null label instance.
        /// </summary>
        public override ILabelViewAdapter PressLabel => NullViewAdapter<NullLabelViewAdapter>.Instance;
        public override ILabelViewAdapter KeyLabel => NullViewAdapter<NullLabelViewAdapter>.Instance;
        public override IFilledImageViewAdapter KeyFill => NullViewAdapter<NullFilledImageViewAdapter>.Instance;
        public override ILabelViewAdapter ActionLabel => NullViewAdapter<NullLabelViewAdapter>.Instance;
    }
}
