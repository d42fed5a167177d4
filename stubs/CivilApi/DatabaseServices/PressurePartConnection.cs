// Stand-in for the civil layer: one connection of a pressure part, the part joined to it there.
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class PressurePartConnection : IDisposable
    {
        internal PressurePartConnection(ObjectId connectedId, Point3d location)
        {
            ConnectedId = connectedId;
            Location = location;
        }

        /// <summary>The part joined at this connection.</summary>
        public ObjectId ConnectedId { get; }

        public Point3d Location { get; }

        public bool IsConnected => !ConnectedId.IsNull;

        public void Dispose() { }
    }
}
