using System;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// Arguments of the event raised when a mesh built from surface points is complete.
    /// </summary>
    public class MeshFromSurfacePointsEndEventArgs : EventArgs
    {
        public int PointsLength { get; set; }
        public int NumberOfFaces { get; set; }
        public int VertexCount { get; set; }
        public int FaceCount { get; set; }

        public MeshFromSurfacePointsEndEventArgs(int pointsLength, int numberOfFaces, int vertexCount, int faceCount)
        {
            PointsLength = pointsLength;
            NumberOfFaces = numberOfFaces;
            VertexCount = vertexCount;
            FaceCount = faceCount;
        }
    }
}
