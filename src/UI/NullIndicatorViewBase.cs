using Beam;
using Beam.UI;
using UnityEngine;

namespace Beam.UI
{
	/// <summary>
	/// Null Indicator View base
	/// </summary>
	public class NullIndicatorViewBase : IndicatorViewBase
	{
		/// <summary>
		/// Gets the Null Indicator View Instance
		/// </summary>
		public static NullIndicatorViewBase Instance => _Instance;
		
		/// <summary>
		/// Overrides the <c>IndicatorPrefab</c> to expose a null passthrough.
		/// </summary>
		public override DamageIndicatorElement IndicatorPrefab { get; }

		/// <summary>
		/// Overrides the <c>IndicatorContainer</c> to expose a null passthrough.
		/// </summary>
		public override ITransformViewAdapter IndicatorContainer => NullObject<NullTransformViewAdapter>.Instance;

		#region Fields

		/// <summary>
		/// Created eagerly as one shared instance; the prefab property is never assigned and stays
		/// null.
		/// </summary>
		private static NullIndicatorViewBase _Instance = new NullIndicatorViewBase();

		#endregion
	}
}
