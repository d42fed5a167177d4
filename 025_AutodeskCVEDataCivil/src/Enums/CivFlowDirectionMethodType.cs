namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// How a pipe's flow direction is set.
	/// </summary>
	public enum CivFlowDirectionMethodType
	{
		None,
		Bidirectional,
		BySlope,
		StartToEnd,
		EndToStart
	}
}
