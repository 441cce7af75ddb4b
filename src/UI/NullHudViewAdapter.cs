/*
 * Null version of the HUD, exposed through one shared instance, whose cursors, item-name label,
 * action group and both element containers resolve to null adapters. Its climb UI and its action
 * element prefab both point to the null action element.
 */
using UnityEngine;

namespace Beam.UI
{
    public class NullHudViewAdapter : HudViewAdapterBase
    {
        public static NullHudViewAdapter Instance { get; } = new NullHudViewAdapter();
        public override IImageViewAdapter DefaultCursor => NullViewAdapter<NullImageViewAdapter>.Instance;
        public override IImageViewAdapter InteractingCursor => NullViewAdapter<NullImageViewAdapter>.Instance;
        public override ILabelViewAdapter ItemNameLabel => NullViewAdapter<NullLabelViewAdapter>.Instance;
        /// <summary>
        /// ClimbUI and ActionHudElementPrefab return the same singleton, so comparing the two
        /// references yields equality.
        /// </summary>
        public override ActionHudElementViewAdapterBase ClimbUI => NullActionHudElementViewAdapter.Instance;
        public override ActionHudElementViewAdapterBase ActionHudElementPrefab =>
            NullActionHudElementViewAdapter.Instance;

        /// <summary>
        /// Both containers take their shared instance from NullObject rather than NullViewAdapter.
        /// </summary>
        public override ITransformViewAdapter ActionHudElementsContainer =>
            NullObject<NullTransformViewAdapter>.Instance;

        public override ITransformViewAdapter PooledActionHudElementsContainer =>
            NullObject<NullTransformViewAdapter>.Instance;

        public override ICanvasGroupViewAdapter ItemActionGroup => NullViewAdapter<NullCanvasGroupViewAdapter>.Instance;
    }
}
