/*
 * Wraps one sub-entity of an alignment entity. It keeps the alignment, the parent entity and two
 * zero-based positions, so it can report its own geometry, rebuild its parent wrapper and step to
 * neighbouring sub-entities, including across entity boundaries. AlignmentSubEntityArc,
 * AlignmentSubEntityLine and AlignmentSubEntitySpiral derive from it to add type-specific values,
 * and sub-entities of any other type stay as this base class. The two setters change curve-group
 * values on the underlying object and wrap each write in an upgrade and a downgrade of the
 * alignment's open mode.
 */
using System;
using Autodesk.Civil.DatabaseServices;
using Autodesk.DesignScript.Geometry;
using DynamoUnits;
using Autodesk.AutoCAD.DynamoNodes;

namespace Autodesk.Civil.DynamoNodes
{
    public class AlignmentSubEntity
    {
        internal Autodesk.Civil.DatabaseServices.Alignment TheAlignment;
        internal Autodesk.Civil.DatabaseServices.AlignmentSubEntity TheSubEntity;
        internal Autodesk.Civil.DatabaseServices.AlignmentEntity TheAlignmentEntity;
        internal int Index; //the index of the parent entity within the alignment
        internal int SubEntityIndex; //the index of the subentity within the parent entity

        internal AlignmentSubEntity(Autodesk.Civil.DatabaseServices.Alignment alignment, Autodesk.Civil.DatabaseServices.AlignmentEntity alignmentEntity, Autodesk.Civil.DatabaseServices.AlignmentSubEntity se, int index, int seIndex)
        {
            this.TheAlignment = alignment;
            this.TheSubEntity = se;
            this.TheAlignmentEntity = alignmentEntity;
            this.Index = index;
            this.SubEntityIndex = seIndex;
        }



        public string CurveGroupIndex
        {
            get => TheSubEntity.CurveGroupIndex;
        }

        public string CurveGroupSubEntityIndex
        {
            get => TheSubEntity.CurveGroupSubEntityIndex;
        }

        public Autodesk.DesignScript.Geometry.Point EndPoint
        {
            get => TheSubEntity.EndPoint.ToDyn();
        }

        public double EndStation
        {
            get => TheSubEntity.EndStation;
        }

        public double EndDirection
        {
            get
            {
                // A line has a single direction, so the line case returns the same value here and
                // in StartDirection. Arcs and spirals have separate end directions. Any other type
                // gives 0.
                switch (TheSubEntity.SubEntityType)
                {
                    case AlignmentSubEntityType.Line:
                        return ((TheSubEntity as Autodesk.Civil.DatabaseServices.AlignmentSubEntityLine).Direction).ToDeg();
                    case AlignmentSubEntityType.Arc:
                        return ((TheSubEntity as Autodesk.Civil.DatabaseServices.AlignmentSubEntityArc).EndDirection).ToDeg();
                    case AlignmentSubEntityType.Spiral:
                        return ((TheSubEntity as Autodesk.Civil.DatabaseServices.AlignmentSubEntitySpiral).EndDirection).ToDeg();
                    default:
                        return 0;
                }
            }
        }

        public double Length
        {
            get => TheSubEntity.Length;
        }

        public Autodesk.DesignScript.Geometry.Point StartPoint
        {
            get => TheSubEntity.StartPoint.ToDyn();
        }

        public double StartStation
        {
            get => TheSubEntity.StartStation;
        }

        public double StartDirection
        {
            get
            {
                // This mirrors EndDirection: lines use their single Direction, arcs and spirals
                // use their start direction, and any other type gives 0.
                switch (TheSubEntity.SubEntityType)
                {
                    case AlignmentSubEntityType.Line:
                        return ((TheSubEntity as Autodesk.Civil.DatabaseServices.AlignmentSubEntityLine).Direction).ToDeg();
                    case AlignmentSubEntityType.Arc:
                        return ((TheSubEntity as Autodesk.Civil.DatabaseServices.AlignmentSubEntityArc).StartDirection).ToDeg();
                    case AlignmentSubEntityType.Spiral:
                        return ((TheSubEntity as Autodesk.Civil.DatabaseServices.AlignmentSubEntitySpiral).StartDirection).ToDeg();
                    default:
                        return 0;
                }
            }
        }

        public string SubEntityType
        {
            get => TheSubEntity.SubEntityType.ToString();
        }

        public override string ToString()
        {
            return $"AlignmentSubEntity(Type={this.SubEntityType}, StartStation={this.StartStation:0.000}, EndStation={this.EndStation:0.000})";
        }


        public Autodesk.Civil.DynamoNodes.AlignmentEntity Entity
        {
            // Creates a new parent wrapper on every call, built from the stored parent entity and
            // its order.
            get => new Autodesk.Civil.DynamoNodes.AlignmentEntity(TheAlignment, TheAlignmentEntity, Index);
        }

        public Autodesk.Civil.DynamoNodes.AlignmentSubEntity NextSubEntity
        {
            get
            {
                // On the last sub-entity, the step moves to the first item of the next entity's
                // "All" list. At the last entity of the alignment it returns null instead.
                if (this.SubEntityIndex == TheAlignmentEntity.SubEntityCount - 1)
                {
                    if (this.Index == TheAlignment.Entities.Count - 1) return null;
                    else return new Autodesk.Civil.DynamoNodes.AlignmentEntity(TheAlignment, TheAlignment.Entities.GetEntityByOrder(Index + 1), Index + 1).SubEntities()["All"][0];
                }
                else return new Autodesk.Civil.DynamoNodes.AlignmentSubEntity(TheAlignment, TheAlignmentEntity, TheAlignmentEntity[SubEntityIndex + 1], Index, SubEntityIndex + 1);
            }
        }

        /// <summary>
        /// if there is only one sub entity in the parent alignment entity, returns the number of the parent entity only
        /// otherwise returns a string in the format "1.2" which signifies AlignmentEntity 1 SubEntity 2
        /// </summary>
        public string Number
        {
            get
            {
                // With one sub-entity, Index 2 gives "3". With two sub-entities, Index 2 and
                // SubEntityIndex 1 give "3.2".
                if (TheAlignmentEntity.SubEntityCount == 1) return $"{Index + 1}";
                else return $"{Index + 1}.{SubEntityIndex + 1}";
            }
        }

        public Autodesk.Civil.DynamoNodes.AlignmentSubEntity PreviousSubEntity
        {
            get
            {
                // On the first sub-entity, the step moves back to the previous entity's last
                // sub-entity. Index SubEntityCount - 1 picks that item because "All" holds exactly
                // one wrapper per sub-entity, in order. At entity 0 the result is null.
                if (this.SubEntityIndex == 0)
                {
                    if (this.Index == 0) return null;
                    else return new Autodesk.Civil.DynamoNodes.AlignmentEntity(TheAlignment, TheAlignment.Entities.GetEntityByOrder(Index - 1), Index - 1).SubEntities()["All"][TheAlignment.Entities.GetEntityByOrder(Index - 1).SubEntityCount - 1];
                }
                else return new Autodesk.Civil.DynamoNodes.AlignmentSubEntity(TheAlignment, TheAlignmentEntity, TheAlignmentEntity[SubEntityIndex - 1], Index, SubEntityIndex - 1);
            }
        }

        public AlignmentSubEntity SetCurveGroupIndex(string curveGroupIndex)
        {
            // The write is made between UpgradeOpen and DowngradeOpen on the alignment, so the
            // object is open for write during the assignment and then returned to its prior mode.
            // The method returns this so calls can be chained.
            TheAlignment.UpgradeOpen();
            TheSubEntity.CurveGroupIndex = curveGroupIndex;
            TheAlignment.DowngradeOpen();

            return this;
        }

        public AlignmentSubEntity SetCurveGroupSubEntityIndex(string curveGroupSubEntityIndex)
        {
            // Uses the same upgrade, write and downgrade sequence as SetCurveGroupIndex, and also
            // returns this for chaining.
            TheAlignment.UpgradeOpen();
            TheSubEntity.CurveGroupSubEntityIndex = curveGroupSubEntityIndex;
            TheAlignment.DowngradeOpen();

            return this;
        }
    }
}
