namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Arguments of the event raised when a surface mesh has been optimized.
	/// </summary>
	public class OptimizeMeshEndEventArgs : EventArgs
	{
		public int FaceCount { get; set; }

		public OptimizeMeshEndEventArgs(int faceCount)
		{
			FaceCount = faceCount;
		}
	}
}
