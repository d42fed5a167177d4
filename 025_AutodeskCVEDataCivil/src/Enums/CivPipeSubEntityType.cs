namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// The kind of a pipe's path.
	/// </summary>
	public enum CivPipeSubEntityType
	{
		None,
		Straight,
		Curved,
		Flex,
		Segmented
	}
}
