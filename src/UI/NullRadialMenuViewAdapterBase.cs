/*
 * Null-object version of the radial menu view adapter, for code that needs an adapter when no real
 * view exists. Each override returns a shared placeholder from NullObject or NullViewAdapter, or
 * Unity's black texture, so callers get non-null values.
 */
using UnityEngine;

namespace Beam.UI
{
	public class NullRadialMenuViewAdapterBase : RadialMenuViewAdapterBase<NullRadialMenuModel, NullRadialMenuElement>
	{
		public static NullRadialMenuViewAdapterBase Instance
		{
			get { return _Instance; }
		}
		/// <summary>
		/// Built once at type initialisation and handed out by Instance; the class holds no other
		/// fields, so callers share no per-caller state.
		/// </summary>
		private static readonly NullRadialMenuViewAdapterBase _Instance = new NullRadialMenuViewAdapterBase();

		public override ITransformViewAdapter ElementPlaceholderPrefab
		{
			get { return NullObject<NullTransformViewAdapter>.Instance; }
		}
		public override ITransformViewAdapter ElementContainer
		{
			get { return NullObject<NullTransformViewAdapter>.Instance; }
		}
		public override NullRadialMenuElement ElementPrefab
		{
			get { return NullObject<NullRadialMenuElement>.Instance; }
		}
		public override ITransformViewAdapter PooledElementContainer
		{
			get { return NullObject<NullTransformViewAdapter>.Instance; }
		}
		public override Assets.Scripts.Views.IImageViewAdapter SelectorImage
		{
			// The global:: prefix picks the root-namespace NullImageViewAdapter over any
			// same-named type in scope.
			get { return NullViewAdapter<global::NullImageViewAdapter>.Instance; }
		}
		public override ILabelViewAdapter TitleLabel
		{
			get { return NullViewAdapter<NullLabelViewAdapter>.Instance; }
		}
		public override ILabelViewAdapter DescriptionLabel
		{
			get { return NullViewAdapter<NullLabelViewAdapter>.Instance; }
		}
		public override ICanvasGroupViewAdapter CanvasGroup
		{
			get { return NullViewAdapter<NullCanvasGroupViewAdapter>.Instance; }
		}
		public override ICanvasGroupViewAdapter DetailsCanvasGroup
		{
			get { return NullViewAdapter<NullCanvasGroupViewAdapter>.Instance; }
		}
		public override Texture2D BlurMaskTexture
		{
			// Unity's shared black texture is returned instead of null, so callers receive a real
			// Texture2D.
			get { return Texture2D.blackTexture; }
		}
	}
}
