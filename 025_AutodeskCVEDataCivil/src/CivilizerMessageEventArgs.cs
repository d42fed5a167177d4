namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Arguments of an event that reports a message while a civil model is extracted or processed.
	/// </summary>
	public class CivilizerMessageEventArgs : EventArgs
	{
		public string Message { get; set; }

		public CivilizerMessageEventArgs()
		{
		}

		public CivilizerMessageEventArgs(string message)
		{
			Message = message;
		}
	}
}
