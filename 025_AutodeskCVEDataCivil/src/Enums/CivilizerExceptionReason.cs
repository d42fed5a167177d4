namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Why a CivilizerException was raised.
	/// </summary>
	public enum CivilizerExceptionReason
	{
		Undefined,
		WritingToFile,
		ReadingFromFile,
		UnexpectedSearchResult,
		UnexpectedNullError
	}
}
