using System;
using Beam;
using UnityEngine;

namespace Beam.UI
{
	#region Model
	/// <summary>
	/// Provides any Indicator event any data needed to populate the Indicator prefab
	/// </summary>
	[Serializable]
	public class IndicatorDataBase
	{
		/// <summary>
		/// A position in the world that should be pointed to
		/// </summary>
		public Vector3 Direction { get; set; }
		
		/// <summary>
		/// Creates a new instance of <c>IndicatorDataBase</c>
		/// </summary>
		/// <param name="direction">The position in the world to point to.</param>
		public IndicatorDataBase(Vector3 direction)
		{
			// The stored value is a world position rather than a normalized direction, despite the
			// property name, so consumers must compute the heading themselves.
			Direction = direction;
		}
	}
	#endregion
}
