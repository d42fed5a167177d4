/*
 * Name, description and visibility flag inherited by BaseAcadItem and the items built on it.
 */
namespace AeccSetFeatureElevCorridor.Domain
{
	public class BaseItem
	{
		public string pName { get; set; }
		public string pDescription { get; set; }
		public bool pIsVisible { get; set; }
		public BaseItem() { }
	}
}
