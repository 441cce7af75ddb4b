/*
 * Registers a fog pass that runs before transparent geometry and feeds the reciprocals of its
 * height and start distance to a fog shader, which draws the source into the destination in one
 * full-screen blit.
 */
namespace Beam.PostEffects
{
	using System;
	using UnityEngine;
	using UnityEngine.Rendering.PostProcessing;
	
	[Serializable]
	[PostProcess(typeof(AtmosphericFogEffect), PostProcessEvent.BeforeTransparent, "Harbor Studio/Atmospheric Fog", true)]
	public sealed class AtmosphericFogSettings : PostProcessEffectSettings
	{
		public FloatParameter Height = new FloatParameter { value = 80.0f };
		public FloatParameter StartDistance = new FloatParameter { value = 200.0f };
	}

	public class AtmosphericFogEffect : PostProcessEffectRenderer<AtmosphericFogSettings>
	{
		public override void Render(PostProcessRenderContext context)
		{
			var cmd = context.command;
			cmd.BeginSample("AtmosphericFogPostEffect");

			var sheet = context.propertySheets.Get(Shader.Find("Beam Team/Post Effects/Atmospheric Fog"));
			// Height is sent as its reciprocal with no clamp, so the default of 80 arrives as
			// 0.0125.
			sheet.properties.SetFloat("_Height", 1f/settings.Height);
			// Start distances below 0.01 are clamped to it first; the default of 200 arrives as
			// 0.005.
			sheet.properties.SetFloat("_StartDistance", 1f/Mathf.Max(settings.StartDistance,0.01f));

			cmd.BlitFullscreenQuad(context.source, context.destination, sheet, 0);
			cmd.EndSample("AtmosphericFogPostEffect");
		}
	}
}
