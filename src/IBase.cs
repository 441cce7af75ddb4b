using UnityEngine;

namespace Beam
{
	/// <summary>
	/// An object of the game that keeps the transform it is to be parented to.
	/// </summary>
	public interface IBase
	{
		Transform transform { get; }
		Transform TransformParent { get; set; }
		void Parent();
	}

	public interface IBaseActionEventData
	{
	}

	public class BaseBehaviour : MonoBehaviour, IBase
	{
		public Transform TransformParent { get; set; }

		public void Parent()
		{
			transform.parent = TransformParent;
		}
	}
}
