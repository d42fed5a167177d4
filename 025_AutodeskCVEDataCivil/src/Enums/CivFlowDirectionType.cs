namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// The flow direction of a pipe.
	/// </summary>
	public enum CivFlowDirectionType
	{
		None,
		Bidirectional,
		StartToEnd,
		EndToStart
	}
}
