using UnityEngine;

namespace Beam.UI
{
	/// <summary>
	/// UI Element that turns toward the world position of its indicator data
	/// </summary>
	public abstract class IndicatorElementBase : MonoBehaviour
	{
		#region Properties
		/// <summary>
		/// The element's view, wired by the prefab pass.
		/// </summary>
		[PREFAB_PROCESSOR_GetComponentInChildren]
		public IndicatorElementViewAdapter View { get; private set; }
		#endregion

		#region Fields
		private IndicatorDataBase _data;
		#endregion

		#region Functions
		/// <summary>
		/// Takes the data whose position the element points to.
		/// </summary>
		public void Initialize(IndicatorDataBase data)
		{
			_data = data;
		}

		/// <summary>
		/// Each frame, turns the element to the heading of the data's position in the ground plane,
		/// relative to the main camera's yaw.
		/// </summary>
		private void Update()
		{
			Transform cameraTransform = Camera.main.transform;
			Vector3 offset = _data.Direction - cameraTransform.position;
			float heading = Mathf.Atan2(offset.x, offset.z) * Mathf.Rad2Deg - cameraTransform.eulerAngles.y;
			transform.eulerAngles = new Vector3(0f, 0f, -heading);
		}
		#endregion
	}
}
