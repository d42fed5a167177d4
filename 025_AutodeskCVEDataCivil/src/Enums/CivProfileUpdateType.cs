namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Whether a profile follows changes of its source.
	/// </summary>
	public enum CivProfileUpdateType
	{
		Undefined,
		Static,
		Dynamic
	}
}
