using UnityEngine;

namespace Beam.UI
{
	/// <summary>
	/// View of an indicator element.
	/// </summary>
	public class IndicatorElementViewAdapter : MonoBehaviour
	{
		[PREFAB_PROCESSOR_GetComponentInChildren]
		public IImageViewAdapter IndicatorImage { get; private set; }
	}
}
