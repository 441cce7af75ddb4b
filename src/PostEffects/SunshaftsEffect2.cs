/*
 * Registers a second sunshafts entry in the effects menu, reusing the sunshafts settings and
 * renderer unchanged under their own types.
 */
namespace Beam.PostEffects
{
	using System;
	using UnityEngine;
	using UnityEngine.Rendering.PostProcessing;

	[Serializable]
	[PostProcess(typeof(SunshaftsEffect2), PostProcessEvent.BeforeStack, "Unity/Legacy/Sunshafts 2", true)]
	public class Sunshafts2Settings : SunshaftsSettings
	{
	}

	public class SunshaftsEffect2 : SunshaftsEffect
	{
    }
}
