namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Arguments of the event raised when a surface mesh starts to be optimized.
	/// </summary>
	public class OptimizeMeshBeginEventArgs : EventArgs
	{
		public int FaceCount { get; set; }

		public OptimizeMeshBeginEventArgs(int faceCount)
		{
			FaceCount = faceCount;
		}
	}
}
