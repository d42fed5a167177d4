/*
 * Wraps a Civil 3D pressure fitting as a Dynamo pressure part, adding its resultant horizontal and
 * vertical angles in degrees to the alignment-dependent station and offset, and exporting its 3D
 * body as a Dynamo solid.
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
    public class Fitting : PressurePart
    {
        internal PressureFitting ThePressureFitting
            => this.AcObject as PressureFitting;

        internal Fitting(PressureFitting fitting, bool isDynamoOwned)
            : base(fitting, isDynamoOwned)
        {
        }

        public double? InsertionPointOffset
        {
            get
            {
                // Null when no alignment is referenced (ReferenceAlignmentId is ObjectId.Null);
                // InsertionPointStation applies the same rule.
                return this.ThePressureFitting.ReferenceAlignmentId != ObjectId.Null
                    ? this.ThePressureFitting.InsertionPointOffset
                    : (double?) null;
            }
        }

        public double? InsertionPointStation
        {
            get
            {
                return this.ThePressureFitting.ReferenceAlignmentId != ObjectId.Null
                    ? this.ThePressureFitting.InsertionPointStation
                    : (double?) null;
            }
        }

        /// <summary>
        /// ToDeg converts the stored value to degrees; ResultantVerticalAngle below does the same.
        /// </summary>
        public double ResultantHorizontalAngle
            => this.ThePressureFitting.ResultantHorizontalAngle.ToDeg();

        public double ResultantVerticalAngle
            => this.ThePressureFitting.ResultantVerticalAngle.ToDeg();

        protected override Geometry DoExportGeometry()
            => this.ThePressureFitting.Get3dBody().ToSolid();            

        /// <summary>
        /// Takes the name from the wrapped fitting directly, while PartType comes from the base
        /// class.
        /// </summary>
        public override string ToString()
            => $"Fitting(Name = {this.ThePressureFitting.Name}, Type = {this.PartType})";
    }
}
