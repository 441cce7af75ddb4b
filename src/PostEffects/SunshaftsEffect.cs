namespace Beam.PostEffects
{
	using UnityEngine;
	using UnityEngine.Rendering.PostProcessing;

	public class SunshaftsEffect : PostProcessEffectRenderer<SunshaftsSettings>
	{
		public override void Render(PostProcessRenderContext context)
		{
			var cmd = context.command;
			cmd.BeginSample("SunshaftsPostEffect");

			var sheet = context.propertySheets.Get(Shader.Find("Beam Team/Post Effects/Sunshafts"));
			int shafts = Shader.PropertyToID("_ShaftsTex");
			int swap = Shader.PropertyToID("_ShaftsSwapTex");
			int width = context.width / settings.Downsampling;
			int height = context.height / settings.Downsampling;
			cmd.GetTemporaryRT(shafts, width, height);
			cmd.GetTemporaryRT(swap, width, height);

			// Pass 0 keeps the bright areas within the distance falloff.
			sheet.properties.SetFloat("_DistanceFalloff", settings.DistanceFalloff);
			cmd.BlitFullscreenQuad(context.source, shafts, sheet, 0);

			// Pass 1 blurs radially, there and back each iteration, with a radius that grows on
			// every blit.
			for (int i = 0; i < settings.BlurIterations; i++)
			{
				sheet.properties.SetFloat("_BlurRadius", settings.BlurRadius * (2 * i + 1));
				cmd.BlitFullscreenQuad(shafts, swap, sheet, 1);
				sheet.properties.SetFloat("_BlurRadius", settings.BlurRadius * (2 * i + 2));
				cmd.BlitFullscreenQuad(swap, shafts, sheet, 1);
			}

			// Pass 2 blends the shafts onto the source.
			sheet.properties.SetFloat("_Intensity", settings.Intensity);
			cmd.SetGlobalTexture("_ShaftsTex", shafts);
			cmd.BlitFullscreenQuad(context.source, context.destination, sheet, 2);
			cmd.ReleaseTemporaryRT(shafts);
			cmd.ReleaseTemporaryRT(swap);
			cmd.EndSample("SunshaftsPostEffect");
		}
	}
}
