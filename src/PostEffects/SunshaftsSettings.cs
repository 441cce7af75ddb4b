/*
 * Holds the tunable values of the sunshafts effect, which is registered to run before the
 * post-processing stack.
 */
namespace Beam.PostEffects
{
	using System;
	using UnityEngine;
	using UnityEngine.Rendering.PostProcessing;

	[Serializable]
	[PostProcess(typeof(SunshaftsEffect), PostProcessEvent.BeforeStack, "Unity/Legacy/Sunshafts", true)]
	public class SunshaftsSettings : PostProcessEffectSettings
	{
		public IntParameter Downsampling = new IntParameter { value = 1 };
		/// <summary>
		/// The range keeps the inspector value between one and four blur iterations.
		/// </summary>
		[Range(1, 4)]
		public IntParameter BlurIterations = new IntParameter { value = 2 };
		public FloatParameter BlurRadius = new FloatParameter { value = 2.5f };
		public FloatParameter DistanceFalloff = new FloatParameter { value = 0.75f };
		public FloatParameter Intensity = new FloatParameter { value = 1.15f };
	}
}
