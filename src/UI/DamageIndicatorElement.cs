using Beam.Utilities;
using UnityEngine;

namespace Beam.UI
{
    /// <summary>
    /// Indicator Element View that shows an Image
    /// </summary>
    public class DamageIndicatorElement : IndicatorElementBase
    {
        #region Fields
        [SerializeField]
        private float _fadeDuration = 4f;

        [SerializeField]
        private LeanTweenType _fadeCurve = LeanTweenType.linear;
        #endregion


        #region Functions

        /// <summary>
        /// On Start, starts the color fade animation.
        /// </summary>
        private void Start()
        {
            // Tweens alpha from fully opaque to transparent over the serialized duration; the
            // completion callback removes the element, so a zero duration removes it almost
            // immediately.
            LeanTween.value(gameObject, 1, 0, _fadeDuration)
                .setEase(_fadeCurve)
                .setOnUpdate(Fade_OnUpdate)
                .setOnComplete(Fade_OnComplete);
        }

        /// <summary>
        /// Applies the current fade value to the damage indicator image.
        /// </summary>
        /// <param name="value">The fade value representing the animation.</param>
        private void Fade_OnUpdate(float value)
        {
            // Color is copied, modified and assigned back because only the alpha channel changes
            // and the other channels must be kept.
            Color col = View.IndicatorImage.Color;
            col.a = value;
            View.IndicatorImage.Color = col;
        }

        private void Fade_OnComplete()
        {
            // Runs once the fade finishes, so every damage indicator removes itself with no owner
            // cleanup.
            BravaNia.Destroy(gameObject);
        }
        #endregion
    }
}
