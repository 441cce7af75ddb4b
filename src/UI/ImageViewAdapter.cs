using UnityEngine;
using UnityEngine.UI;

namespace Beam.UI
{
	/// <summary>
	/// Image view adapter over the engine's UI Image.
	/// </summary>
	public class ImageViewAdapter : MonoBehaviour, IImageViewAdapter
	{
		[PREFAB_PROCESSOR_GetComponent]
		public Image Image { get; private set; }

		public Color Color
		{
			get { return Image.color; }
			set { Image.color = value; }
		}
	}
}
