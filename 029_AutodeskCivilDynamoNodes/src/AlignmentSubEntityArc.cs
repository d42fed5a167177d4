/*
 * Extends the sub-entity wrapper with arc-only values read from the underlying arc, converting
 * angles with ToDeg and points with ToDyn. Reads that may throw, such as GreaterThan180, the two
 * direction-at-point values and the three pass-through points, are caught and return null so the
 * node does not fail. This differs from the line wrapper, which rethrows failed pass-through reads
 * as an exception.
 */
using System;
using Autodesk.Civil.DatabaseServices;
using Autodesk.DesignScript.Geometry;
using DynamoUnits;
using Autodesk.AutoCAD.DynamoNodes;

namespace Autodesk.Civil.DynamoNodes
{
    public class AlignmentSubEntityArc: AlignmentSubEntity
    {
        /// <summary>
        /// The constructor accepts only an arc sub-entity, so this cast of the base field yields
        /// the arc passed in.
        /// </summary>
        internal Autodesk.Civil.DatabaseServices.AlignmentSubEntityArc TheArc
        {
            get => this.TheSubEntity as Autodesk.Civil.DatabaseServices.AlignmentSubEntityArc;
        }

        internal AlignmentSubEntityArc(Autodesk.Civil.DatabaseServices.Alignment alignment, Autodesk.Civil.DatabaseServices.AlignmentEntity alignmentEntity, Autodesk.Civil.DatabaseServices.AlignmentSubEntityArc se, int index, int seIndex) : base(alignment, alignmentEntity, se, index, seIndex)
        {
        }

        public Boolean IsClockwise
        {
            get => TheArc.Clockwise;
        }

        public Autodesk.DesignScript.Geometry.Point CenterPoint
        {
            get => TheArc.CenterPoint.ToDyn();
        }

        public double ChordDirection
        {
            get => TheArc.ChordDirection.ToDeg();
        }

        public double ChordLength
        {
            get => TheArc.ChordLength;
        }

        public double DeflectedAngle
        {
            get => TheArc.DeflectedAngle.ToDeg();
        }

        public double DeltaAngle
        {
            get => TheArc.Delta.ToDeg();
        }

        public double ExternalSecant
        {
            get => TheArc.ExternalSecant;
        }

        public double ExternalTangent
        {
            get => TheArc.ExternalTangent;
        }

        /// <summary>
        /// Nullable, so that a read which throws can be reported as null instead of a false value.
        /// </summary>
        public bool? GreaterThan180
        {
            get
            {
                try
                {
                    return TheArc.GreaterThan180;
                }
                catch 
                {
                    return null;
                }
            }
        }
        public double MidOrdinate
        {
            get => TheArc.MidOrdinate;
        }

        public double MinimumRadius
        {
            get => TheArc.MinimumRadius;
        }

        public Autodesk.DesignScript.Geometry.Point PIPoint
        {
            get => TheArc.PIPoint.ToDyn();
        }

        public double PIStation
        {
            get => TheArc.PIStation;
        }

        public double Radius
        {
            get => TheArc.Radius;
        }

        /// <summary>
        /// Returns null when reading the direction throws; otherwise returns the value converted
        /// with ToDeg.
        /// </summary>
        public double? DirectionAtPoint1
        {
            get
            {
                try
                {
                    return TheArc.DirectionAtPoint1.ToDeg();
                }
                catch
                {
                    return null;
                }
            }
        }

        public double? DirectionAtPoint2
        {
            get
            {
                try
                {
                    return TheArc.DirectionAtPoint2.ToDeg();
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Each pass-through point returns null when reading it throws, so a Dynamo list of points
        /// may contain nulls.
        /// </summary>
        public Autodesk.DesignScript.Geometry.Point PassThroughPoint1
        {
            get
            {
                try
                {
                    return TheArc.PassThroughPoint1.ToDyn();
                }
                catch
                {
                    return null;
                }
            }
        }

        public Autodesk.DesignScript.Geometry.Point PassThroughPoint2
        {
            get
            {
                try
                {
                    return TheArc.PassThroughPoint2.ToDyn();
                }
                catch
                {
                    return null;
                }
            }
        }

        public Autodesk.DesignScript.Geometry.Point PassThroughPoint3
        {
            get
            {
                try
                {
                    return TheArc.PassThroughPoint3.ToDyn();
                }
                catch
                {
                    return null;
                }
            }
        }

        public override string ToString()
        {
            // Length uses the N3 format, so in a culture with comma grouping 1234.5 becomes
            // "1,234.500". Radius is printed without any format.
            return $"AlignmentSubEntityArc(Number = {Number}, Length = {this.Length:N3}, Radius = {this.TheArc.Radius})";
        }
    }
}
