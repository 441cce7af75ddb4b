using UnityEngine;
using UnityEngine.UI;
using Beam;
using Beam.UI;

namespace Beam.UI
{
	public class NullWatchScreenViewAdapterBase : WatchScreenViewAdapterBase
	{
		#region Singleton
		public static NullWatchScreenViewAdapterBase Instance { get { return _Instance; } }
		/// <summary>
		/// Built once during type initialization, so every caller of Instance shares this object.
		/// </summary>
		private static readonly NullWatchScreenViewAdapterBase _Instance = new NullWatchScreenViewAdapterBase();
		#endregion

		/// <summary>
		/// The texture is ignored; the only effect is an error entry in the Unity console.
		/// </summary>
		public override void SetWatchTexture( Texture texture )
		{
			Debug.LogError("NullWatchScreenViewAdapterBase::SetWatchTexture:: Not implemented!");
		}

		public override void SetBacklight( bool enabled )
		{
			Debug.LogError("NullWatchScreenViewAdapterBase::SetBacklight:: Not implemented!");
		}
	}

	public class NullGameObjectViewAdapter : NullObject<NullGameObjectViewAdapter>, IGameObjectViewAdapter
	{
		/// <summary>
		/// Stores the value only; reading it back returns the last value set, or false before any
		/// set.
		/// </summary>
		public bool Active { get; set; }
	}

	public class NullCanvasGroupViewAdapter : NullViewAdapter<NullCanvasGroupViewAdapter>, ICanvasGroupViewAdapter
	{
		public bool Interactable { get; set; }
		public float Alpha { get; set; }
	}

	public class NullFilledImageViewAdapter : NullViewAdapter<NullFilledImageViewAdapter>, IFilledImageViewAdapter
	{
		public Color Color { get; set; }
		public Sprite Sprite { get; set; }
		public float Fill { get; set; }
	}

	public class NullLabelViewAdapter : NullViewAdapter<NullLabelViewAdapter>, ILabelViewAdapter
	{
		public string Text { get; set; }
		public Color Color { get; set; }
	}

	public class NullSliderViewAdapter : NullViewAdapter<NullSliderViewAdapter>, ISliderViewAdapter
	{
		public string Text { get; set; }
		public float Value { get; set; }

		public event FloatEventHandler ValueChanged;
	}
}

/// <summary>
/// Declared outside Beam.UI, so it lives in the global namespace.
/// </summary>
public class NullImageViewAdapter : NullViewAdapter<NullImageViewAdapter>, IImageViewAdapter
{
	public Color Color { get; set; }
}

public class NullTransformViewAdapter : NullObject<NullTransformViewAdapter>, ITransformViewAdapter
{
}
