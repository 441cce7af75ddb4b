using UnityEngine;

namespace Beam.UI
{
	public abstract class CustomRadialMenuElement : MonoBehaviour
	{
		/// <summary>
		/// Formats the element when the engine starts it.
		/// </summary>
		private void Start()
		{
			Format();
		}

		protected abstract void Format();
	}
}
