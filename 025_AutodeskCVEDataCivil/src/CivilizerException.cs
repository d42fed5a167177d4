namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Raised when a civil model cannot be extracted, written, read or rebuilt; the reason says which.
	/// </summary>
	[Serializable]
	public class CivilizerException : Exception
	{
		public CivilizerExceptionReason Reason { get; private set; }

		public CivilizerException()
		{
		}

		public CivilizerException(string message)
			: base(message)
		{
		}

		public CivilizerException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		public CivilizerException(string message, CivilizerExceptionReason reason)
			: base(message)
		{
			Reason = reason;
		}

		public CivilizerException(string message, Exception innerException, CivilizerExceptionReason reason)
			: base(message, innerException)
		{
			Reason = reason;
		}
	}
}
