/*
 * Stands in for a mission reward element: Transform returns the null transform adapter.
 */
namespace Beam.UI
{
   public class NullMissionRewardElement : NullObject<NullMissionRewardElement>, IMissionRewardElement
   {
      #region IMissionRewardElement
      public ITransformViewAdapter Transform
      {
         get { return NullObject<NullTransformViewAdapter>.Instance; }
      }

      /// <summary>
      /// The reward is ignored.
      /// </summary>
      public void Initialize(IMissionReward reward)
      {
      }
      #endregion
   }
}
