/*
 * Stands in for a menu effects controller that does nothing but log an error on each call, so any
 * use of it shows in the log.
 */
namespace Beam.PostEffects
{
	using UnityEngine;

	public class NullMenuEffectsController : NullObject<NullMenuEffectsController>, IMenuEffectsController
	{
		public void SetMaskTexture(Texture2D texture)
		{
			Debug.LogError("NullMenuEffectsController::SetTexture:: Not implemented!");
		}

		public void Show()
		{
			Debug.LogError("NullMenuEffectsController::Show:: Not implemented!");
		}

		public void Hide()
		{
			Debug.LogError("NullMenuEffectsController::Hide:: Not implemented!");
		}

	}
}
