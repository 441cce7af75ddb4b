namespace Beam.UI
{
   public class NullActiveMissionHudViewAdapter : ActiveMissionHudViewAdapterBase
   {
      public static NullActiveMissionHudViewAdapter Instance { get { return _Instance; } }
      /// <summary>
      /// Created by the static initializer, so Instance is never null.
      /// </summary>
      private static readonly NullActiveMissionHudViewAdapter _Instance = new NullActiveMissionHudViewAdapter();            

      #region ActiveMissionHudViewAdapterBase
      public override IGameObjectViewAdapter Panel
      {
         get{ return NullObject<NullGameObjectViewAdapter>.Instance; }
      }

      public override ILabelViewAdapter MissionNameLabel
      {
         get{ return NullViewAdapter<NullLabelViewAdapter>.Instance; }
      }

      public override ISliderViewAdapter CompletionSlider
      {
         get { return NullViewAdapter<NullSliderViewAdapter>.Instance; }
      }

      public override IImageViewAdapter CompletionSliderFill
      {
         // The global:: prefix resolves NullImageViewAdapter from the global namespace, not
         // Beam.UI.
         get { return NullViewAdapter<global::NullImageViewAdapter>.Instance; }
      }
      #endregion
   }
}
