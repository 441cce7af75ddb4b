namespace Beam.PostEffects
{
	using UnityEngine;
	using UnityEngine.Rendering;
	using UnityEngine.Rendering.PostProcessing;


	/// <summary>
	/// Registered after the stack, so the blur applies to the already processed image.
	/// </summary>
	[System.Serializable]
	[PostProcess(typeof(BlurEffect), PostProcessEvent.AfterStack, "Unity/Legacy/Blur", true)]
	public sealed class BlurSettings : PostProcessEffectSettings
	{
		public IntParameter		Downsample = 		new IntParameter { value = 1 };
		/// <summary>
		/// Uses the wrapper type below so the enum can be blended and overridden per volume like
		/// the other parameters.
		/// </summary>
		public BlurModeParameter Mode = 			new BlurModeParameter();
		public IntParameter		BlurIterations = 	new IntParameter { value = 1 };
		public FloatParameter 	BlurSize = 			new FloatParameter { value = 3.0f };
		public FloatParameter 	Alpha = 			new FloatParameter { value = 0.0f };
		public TextureParameter	BlurMask = 			new TextureParameter {}; 
	}

	/// <summary>
	/// Needed because the stack only serializes parameters derived from ParameterOverride.
	/// </summary>
	[System.Serializable]
	public sealed class BlurModeParameter : ParameterOverride<BlurEffect.Mode> { }

}
