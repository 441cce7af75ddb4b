/*
 * Contract for the menu's post effects: a mask texture, shown or hidden.
 */
namespace Beam.PostEffects
{
	using UnityEngine;

	public interface IMenuEffectsController
	{
		void SetMaskTexture(Texture2D texture);
		void Show();
		void Hide();
	}
}
