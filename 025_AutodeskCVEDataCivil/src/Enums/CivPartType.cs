namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// The part type of a pipe-network part.
	/// </summary>
	public enum CivPartType
	{
		UndefinedPartType,
		Channel,
		Conduit,
		Pipe,
		StructEquipment,
		StructGeneral,
		StructInletOutlet,
		StructJunction,
		StructNull,
		Wire
	}
}
