/*
 * Adds line-only values to the sub-entity wrapper. Unlike the arc wrapper, its pass-through points
 * turn a failed read into an InvalidOperationException. The exception message comes from a
 * resource string formatted with the property's name.
 */
using System;
using Autodesk.Civil.DatabaseServices;
using Autodesk.DesignScript.Geometry;
using DynamoUnits;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.Civil.DynamoNodes.Resources;

namespace Autodesk.Civil.DynamoNodes
{
    public class AlignmentSubEntityLine : AlignmentSubEntity
    {
        internal Autodesk.Civil.DatabaseServices.AlignmentSubEntityLine TheLine
        {
            // The constructor takes only a line sub-entity, so this cast returns the object that
            // was passed in.
            get => this.TheSubEntity as Autodesk.Civil.DatabaseServices.AlignmentSubEntityLine;
        }

        internal AlignmentSubEntityLine(Autodesk.Civil.DatabaseServices.Alignment alignment, Autodesk.Civil.DatabaseServices.AlignmentEntity alignmentEntity, Autodesk.Civil.DatabaseServices.AlignmentSubEntityLine se, int index, int seIndex) : base(alignment, alignmentEntity, se, index, seIndex)
        {
        }

        public Autodesk.DesignScript.Geometry.Point MidPoint
        {
            get => TheLine.MidPoint.ToDyn();
        }

        public Autodesk.DesignScript.Geometry.Point PassThroughPoint1
        {
            get
            {
                try
                {
                    return TheLine.PassThroughPoint1.ToDyn();
                }
                catch
                {
                    // Any exception from the underlying read is replaced here. The message names
                    // "PassThroughPoint1" so the Dynamo user can see which property failed.
                    throw new InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_CONSTRAINT_TYPE_ERROR, "PassThroughPoint1"));
                }
            }
        }

        public Autodesk.DesignScript.Geometry.Point PassThroughPoint2
        {
            get
            {
                try
                {
                    return TheLine.PassThroughPoint2.ToDyn();
                }
                catch
                {
                    throw new InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_CONSTRAINT_TYPE_ERROR, "PassThroughPoint2"));
                }
            }
        }

        public override string ToString()
        {
            // Length is formatted with N3, for example 25 becomes "25.000".
            return $"AlignmentSubEntityLine(Number = {Number}, Length = {this.Length:N3})";
        }
    }
}
