using System;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>
    /// Arguments of the event raised when a mesh starts to be built from surface points.
    /// </summary>
    public class MeshFromSurfacePointsBeginEventArgs : EventArgs
    {
        public int PointsLength { get; set; }
        public int NumberOfFaces { get; set; }

        public MeshFromSurfacePointsBeginEventArgs(int pointsLength, int numberOfFaces)
        {
            PointsLength = pointsLength;
            NumberOfFaces = numberOfFaces;
        }
    }
}
