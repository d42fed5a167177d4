/*
 * Wraps a Civil 3D pressure appurtenance as a Dynamo pressure part: station and offset are
 * reported only when the part references an alignment, and its 3D body is exported as a Dynamo
 * solid.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.Civil.DatabaseServices;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;

using DynamoServices;

using Resources = Autodesk.Civil.DynamoNodes.Resources.Resources;

namespace Autodesk.Civil.DynamoNodes
{
    [RegisterForTrace]
    public class Appurtenance : PressurePart
    {
        internal PressureAppurtenance TheAppurtenance
            => this.AcObject as PressureAppurtenance;

        internal Appurtenance(PressureAppurtenance appurtenance, bool isDynamoOwned)
            : base(appurtenance, isDynamoOwned)
        {
        }

        public double? InsertionPointOffset
        {
            get
            {
                // A ReferenceAlignmentId equal to ObjectId.Null means no alignment is referenced,
                // so the offset is reported as null instead of the raw value;
                // InsertionPointStation below uses the same test.
                return this.TheAppurtenance.ReferenceAlignmentId != ObjectId.Null
                    ? this.TheAppurtenance.InsertionPointOffset
                    : (double?) null;
            }
        }

        public double? InsertionPointStation
        {
            get
            {
                return this.TheAppurtenance.ReferenceAlignmentId != ObjectId.Null
                    ? this.TheAppurtenance.InsertionPointStation
                    : (double?) null;
            }
        }

        /// <summary>
        /// Get3dBody yields the Civil body, and ToSolid turns it into Dynamo geometry.
        /// </summary>
        protected override Geometry DoExportGeometry() => this.TheAppurtenance.Get3dBody().ToSolid();

        public override string ToString() => $"Appurtenance(Name = {this.Name}, Type = {this.PartType})";
    }
}
