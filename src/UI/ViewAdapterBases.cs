/*
 * Declares the abstract views of the HUD, action prompts, mission panel, radial bar and menu,
 * watch screen, indicators and mission rewards. Each view exposes only getters that return adapter
 * interfaces, so code that uses a view never touches engine components directly.
 */
using UnityEngine;

namespace Beam.UI
{
	public abstract class HudViewAdapterBase
	{
		public abstract IImageViewAdapter DefaultCursor { get; }
		public abstract IImageViewAdapter InteractingCursor { get; }
		public abstract ILabelViewAdapter ItemNameLabel { get; }
		public abstract ActionHudElementViewAdapterBase ClimbUI { get; }
		public abstract ActionHudElementViewAdapterBase ActionHudElementPrefab { get; }
		public abstract ITransformViewAdapter ActionHudElementsContainer { get; }
		public abstract ITransformViewAdapter PooledActionHudElementsContainer { get; }
		public abstract ICanvasGroupViewAdapter ItemActionGroup { get; }
	}

	public abstract class ActionHudElementViewAdapterBase
	{
		public abstract ILabelViewAdapter PressLabel { get; }
		public abstract ILabelViewAdapter KeyLabel { get; }
		public abstract IFilledImageViewAdapter KeyFill { get; }
		public abstract ILabelViewAdapter ActionLabel { get; }
	}

	public abstract class ActiveMissionHudViewAdapterBase
	{
		public abstract IGameObjectViewAdapter Panel { get; }
		public abstract ILabelViewAdapter MissionNameLabel { get; }
		public abstract ISliderViewAdapter CompletionSlider { get; }
		public abstract IImageViewAdapter CompletionSliderFill { get; }
	}

	/// <summary>
	/// The enum has no named members, so the only value used, default(IconType) in Program and the
	/// tests, is zero.
	/// </summary>
	public enum IconType
	{
	}

	public abstract class RadialBarViewAdapterBase
	{
		public abstract ICanvasGroupViewAdapter CanvasGroup { get; }
		public abstract IFilledImageViewAdapter RadialBar { get; }
		public abstract void SetIcon(IconType iconType);
	}

	public abstract class RadialMenuViewAdapterBase<TModel, TElement>
	{
		public abstract ITransformViewAdapter ElementPlaceholderPrefab { get; }
		public abstract ITransformViewAdapter ElementContainer { get; }
		public abstract TElement ElementPrefab { get; }
		public abstract ITransformViewAdapter PooledElementContainer { get; }
		/// <summary>
		/// SelectorImage is typed with the base image interface from Assets.Scripts.Views, so any
		/// Beam.UI image adapter also fits here.
		/// </summary>
		public abstract Assets.Scripts.Views.IImageViewAdapter SelectorImage { get; }
		public abstract ILabelViewAdapter TitleLabel { get; }
		public abstract ILabelViewAdapter DescriptionLabel { get; }
		public abstract ICanvasGroupViewAdapter CanvasGroup { get; }
		public abstract ICanvasGroupViewAdapter DetailsCanvasGroup { get; }
		public abstract Texture2D BlurMaskTexture { get; }
	}

	public class NullRadialMenuModel
	{
	}

	/// <summary>
	/// The element inherits one shared Instance from NullObject, so every read of
	/// NullRadialMenuElement.Instance returns the same object.
	/// </summary>
	public class NullRadialMenuElement : NullObject<NullRadialMenuElement>
	{
	}

	public abstract class WatchScreenViewAdapterBase
	{
		public abstract void SetWatchTexture(Texture texture);
		public abstract void SetBacklight(bool enabled);
	}

	public abstract class IndicatorViewBase
	{
		/// <summary>
		/// The prefab is typed as the damage indicator, which the tests show fading and then
		/// destroying itself over engine frames.
		/// </summary>
		public abstract DamageIndicatorElement IndicatorPrefab { get; }
		public abstract ITransformViewAdapter IndicatorContainer { get; }
	}

	public interface IMissionReward
	{
	}

	public interface IMissionRewardElement
	{
		ITransformViewAdapter Transform { get; }
		void Initialize(IMissionReward reward);
	}
}
