using System;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// Arguments of the event raised while a mesh is built from surface points.
    /// </summary>
    public class MeshFromSurfacePointsProgressEventArgs : EventArgs
    {
        public int PointsLength { get; set; }
        public int NumberOfFaces { get; set; }
        public int VertexCount { get; set; }
        public int FaceCount { get; set; }
        public int CurrentFace { get; set; }

        /// <summary>Share of the input faces processed so far, 0 to 100.</summary>
        public int Percentage
        {
            get { return NumberOfFaces == 0 ? 100 : (int)(100L * CurrentFace / NumberOfFaces); }
        }

        public MeshFromSurfacePointsProgressEventArgs(int pointsLength, int numberOfFaces, int vertexCount, int faceCount, int currentFace)
        {
            PointsLength = pointsLength;
            NumberOfFaces = numberOfFaces;
            VertexCount = vertexCount;
            FaceCount = faceCount;
            CurrentFace = currentFace;
        }
    }
}
