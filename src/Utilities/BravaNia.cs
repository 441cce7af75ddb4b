using UnityEngine;

namespace Beam.Utilities
{
	public static class BravaNia
	{
		/// <summary>
		/// Removes a game object and its components from the scene.
		/// </summary>
		public static void Destroy(GameObject gameObject)
		{
			Object.Destroy(gameObject);
		}
	}
}
