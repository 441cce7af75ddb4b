/*
 * Blurs the frame after the rest of the stack. The source is first downsampled into a temporary
 * texture, then ping-ponged through the vertical and horizontal passes that Mode selects, once per
 * iteration. Finally it is composited over the source under a mask and alpha. Both temporaries are
 * taken and released within one Render call, and the blurred one is also bound globally as
 * _BlurTex for the final pass.
 */
namespace Beam.PostEffects
{
	using UnityEngine;
	using UnityEngine.Rendering;
	using UnityEngine.Rendering.PostProcessing;


	[System.Serializable]
	[PostProcess(typeof(BlurEffect), PostProcessEvent.AfterStack, "Unity/Legacy/Blur", true)]
	public sealed class BlurSettings : PostProcessEffectSettings
	{
		public IntParameter		Downsample = 		new IntParameter { value = 1 };
		public BlurModeParameter Mode = 			new BlurModeParameter();
		public IntParameter		BlurIterations = 	new IntParameter { value = 1 };
		public FloatParameter 	BlurSize = 			new FloatParameter { value = 3.0f };
		public FloatParameter 	Alpha = 			new FloatParameter { value = 0.0f };
		public TextureParameter	BlurMask = 			new TextureParameter {}; 
	}

	[System.Serializable]
	public sealed class BlurModeParameter : ParameterOverride<BlurEffect.Mode> { }

	public class BlurEffect : PostProcessEffectRenderer<BlurSettings>
	{
		/// <summary>
		/// The blur variants; each blurs with its own pair of vertical and horizontal passes.
		/// </summary>
		public enum Mode
		{
			StandardGauss,
			SgxGauss,
		}

		public override void Render(PostProcessRenderContext context)
		{
			var cmd = context.command;
			cmd.BeginSample("BlurPostEffect");

			var sheet = context.propertySheets.Get(Shader.Find("Beam Team/Post Effects/Blur"));
			int blurred = Shader.PropertyToID("_BlurTex");
			int swap = Shader.PropertyToID("_BlurSwapTex");
			// Each step of Downsample halves the size: a 1920-wide frame gives 960 at Downsample 1
			// and 480 at 2.
			int width = context.width >> settings.Downsample;
			int height = context.height >> settings.Downsample;
			cmd.GetTemporaryRT(blurred, width, height);
			cmd.GetTemporaryRT(swap, width, height);

			// Pass 0 downsamples; the spread is scaled down with the image.
			float spread = settings.BlurSize / (1 << settings.Downsample);
			sheet.properties.SetFloat("_Spread", spread);
			cmd.BlitFullscreenQuad(context.source, blurred, sheet, 0);

			// StandardGauss uses passes 1 and 2, while SgxGauss uses passes 3 and 4.
			int pass = settings.Mode.value == Mode.StandardGauss ? 1 : 3;
			// With zero iterations, the downsampled image reaches the composite unblurred.
			for (int i = 0; i < settings.BlurIterations; i++)
			{
				// Each iteration widens the spread by one: with BlurSize 3 and Downsample 1, the
				// spread runs 1.5, 2.5, 3.5.
				sheet.properties.SetFloat("_Spread", spread + i);
				cmd.BlitFullscreenQuad(blurred, swap, sheet, pass);
				cmd.BlitFullscreenQuad(swap, blurred, sheet, pass + 1);
			}

			// Pass 5 draws the blurred image over the source by Alpha where the mask lets it.
			sheet.properties.SetFloat("_Alpha", settings.Alpha);
			sheet.properties.SetTexture("_BlurMask", settings.BlurMask);
			cmd.SetGlobalTexture("_BlurTex", blurred);
			cmd.BlitFullscreenQuad(context.source, context.destination, sheet, 5);
			cmd.ReleaseTemporaryRT(blurred);
			cmd.ReleaseTemporaryRT(swap);
			cmd.EndSample("BlurPostEffect");
		}
	}

}
