/*
 * Renders the underwater effect as one full-screen blit through pass 0 of its shader, from source
 * to destination, inside a profiler sample. No sheet property is set, so no setting reaches the
 * shader.
 */
namespace Beam.PostEffects
{
	using UnityEngine;
	using UnityEngine.Rendering.PostProcessing;

	public class UnderwaterEffect : PostProcessEffectRenderer<UnderwaterSettings>
	{
		public override void Render(PostProcessRenderContext context)
		{
			var cmd = context.command;
			cmd.BeginSample("UnderwaterPostEffect");

			var sheet = context.propertySheets.Get(Shader.Find("Beam Team/Post Effects/Underwater"));
			cmd.BlitFullscreenQuad(context.source, context.destination, sheet, 0);
			cmd.EndSample("UnderwaterPostEffect");
		}
	}
}
