/*
 * Registers the underwater effect to run before transparent geometry; it exposes no tunable
 * values.
 */
namespace Beam.PostEffects
{
	using System;
	using UnityEngine;
	using UnityEngine.Rendering.PostProcessing;

	[Serializable]
	[PostProcess(typeof(UnderwaterEffect), PostProcessEvent.BeforeTransparent, "Harbor Studio/Underwater", true)]
	public sealed class UnderwaterSettings : PostProcessEffectSettings
	{
	}
}
