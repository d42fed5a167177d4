/*
 * Adds spiral-only values to the sub-entity wrapper, each read straight from the underlying
 * spiral. Angles pass through ToDeg, points pass through ToDyn, and enum values are returned as
 * their names via ToString.
 */
using System;
using Autodesk.Civil.DatabaseServices;
using Autodesk.DesignScript.Geometry;
using DynamoUnits;
using Autodesk.AutoCAD.DynamoNodes;

namespace Autodesk.Civil.DynamoNodes
{
    public class AlignmentSubEntitySpiral : AlignmentSubEntity
    {
        internal Autodesk.Civil.DatabaseServices.AlignmentSubEntitySpiral TheSpiral
        {
            // The constructor's parameter type guarantees that the stored sub-entity is a spiral,
            // so this cast returns it.
            get => this.TheSubEntity as Autodesk.Civil.DatabaseServices.AlignmentSubEntitySpiral;
        }

        internal AlignmentSubEntitySpiral(Autodesk.Civil.DatabaseServices.Alignment alignment, Autodesk.Civil.DatabaseServices.AlignmentEntity alignmentEntity, Autodesk.Civil.DatabaseServices.AlignmentSubEntitySpiral se, int index, int seIndex) : base(alignment, alignmentEntity, se, index, seIndex)
        {
        }

        public double A
        {
            get => TheSpiral.A;
        }

        public bool IsCompound
        {
            get => TheSpiral.Compound;
        }

        public string CurveType
        {
            get => TheSpiral.CurveType.ToString();
        }

        public double DeltaAngle
        {
            get => TheSpiral.Delta.ToDeg();
        }

        public string Direction
        {
            get => TheSpiral.Direction.ToString();
        }

        public double LongTangent
        {
            get => TheSpiral.LongTangent;
        }

        public double K
        {
            get => TheSpiral.K;
        }

        public double MinimumTransitionLength
        {
            get => TheSpiral.MinimumTransitionLength;
        }

        public double P
        {
            get => TheSpiral.P;
        }

        public Autodesk.DesignScript.Geometry.Point RadialPoint
        {
            get => TheSpiral.RadialPoint.ToDyn();
        }

        public double RadiusIn
        {
            get => TheSpiral.RadiusIn;
        }
        public double RadiusOut
        {
            get => TheSpiral.RadiusOut;
        }

        public double ShortTangent
        {
            get => TheSpiral.ShortTangent;
        }

        /// <summary>
        /// Reads SPIAngle and converts it with ToDeg, in the same way as DeltaAngle.
        /// </summary>
        public double SpiralPIAngle
        {
            get => TheSpiral.SPIAngle.ToDeg();
        }

        public Autodesk.DesignScript.Geometry.Point SpiralPIPoint
        {
            get => TheSpiral.SPIPoint.ToDyn();
        }

        public string SpiralType
        {
            // Returns the name of the SpiralDefinition value. ToString uses the same value.
            get => TheSpiral.SpiralDefinition.ToString();
        }

        public double SpiralPIStation
        {
            get => TheSpiral.SPIStation;
        }

        public double TotalX
        {
            get => TheSpiral.TotalX;
        }

        public double TotalY
        {
            get => TheSpiral.TotalY;
        }

        public override string ToString()
        {
            // Length is formatted with N3. Type prints the SpiralDefinition value's name, matching
            // SpiralType.
            return $"AlignmentSubEntitySpiral(Number = {Number}, Length = {this.Length:N3}, Type = {this.TheSpiral.SpiralDefinition})";
        }
    }
}
