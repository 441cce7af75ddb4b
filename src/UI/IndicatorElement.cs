namespace Beam.UI
{
	/// <summary>
	/// UI Element showing a game object direction
	/// </summary>
	public class IndicatorElement : IndicatorElementBase
	{
	}
}
