namespace Autodesk.CVE.Data.Civil
{
	/// <summary>
	/// Arguments of the event raised when a surface mesh is optimized, face by face.
	/// </summary>
	public class OptimizeMeshProgressEventArgs : EventArgs
	{
		public int CurrentFaceNumber { get; set; }

		public int FaceCount { get; set; }

		public OptimizeMeshProgressEventArgs(int currentFaceNumber, int faceCount)
		{
			CurrentFaceNumber = currentFaceNumber;
			FaceCount = faceCount;
		}
	}
}
