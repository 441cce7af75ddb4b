/*
 * Declares the narrow adapter interfaces for labels, images, canvas groups, sliders, game objects
 * and transforms, plus the base of the null adapters, which each get one shared Instance from
 * NullObject.
 */
using UnityEngine;

namespace Beam.UI
{
	/// <summary>
	/// Base of the null view adapters: one shared instance per type.
	/// </summary>
	public abstract class NullViewAdapter<T> : NullObject<T> where T : new()
	{
	}

	public delegate void FloatEventHandler(float value);

	public interface ILabelViewAdapter
	{
		string Text { get; set; }
		Color Color { get; set; }
	}

	public interface IFilledImageViewAdapter
	{
		Color Color { get; set; }
		Sprite Sprite { get; set; }
		float Fill { get; set; }
	}

	public interface ICanvasGroupViewAdapter
	{
		bool Interactable { get; set; }
		float Alpha { get; set; }
	}

	public interface ISliderViewAdapter
	{
		string Text { get; set; }
		float Value { get; set; }
		event FloatEventHandler ValueChanged;
	}

	public interface IGameObjectViewAdapter
	{
		bool Active { get; set; }
	}

	public interface ITransformViewAdapter
	{
	}

	/// <summary>
	/// The interface adds nothing to its base, so every Beam.UI image adapter is also the
	/// Assets.Scripts.Views kind.
	/// </summary>
	public interface IImageViewAdapter : Assets.Scripts.Views.IImageViewAdapter
	{
	}
}

namespace Assets.Scripts.Views
{
	public interface IImageViewAdapter
	{
		UnityEngine.Color Color { get; set; }
	}
}
