/*
 * Radial menu element whose Format step is overridden to do nothing.
 */
namespace Beam.UI
{
	public class StorageRadialMenuElement : CustomRadialMenuElement
	{
		override protected void Format()
		{
		}
	}
}
