/*
 * Wraps one entity of a Civil 3D alignment as a Dynamo object, holding the alignment, the entity
 * and the entity's zero-based order. Most properties read straight through to the entity: points
 * are converted with ToDyn and enum values are returned as their names. The order is used to reach
 * neighbouring entities, and SubEntities builds a wrapper for each sub-entity, sorted into one
 * combined list and three per-type lists. Those sub-entity wrappers carry the same alignment and
 * order, so they can rebuild this wrapper and walk the alignment in either direction.
 */
using System;
using System.Collections.Generic;
using Autodesk.DesignScript.Geometry;
using DynamoUnits;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.Civil.DatabaseServices;
using Dynamo.Graph.Nodes;
using Autodesk.DesignScript.Runtime;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.Aec.PropertyData;
using System.Reflection;
using Dynamo.Engine;
using Dynamo.Core;
using System.Runtime.CompilerServices;

namespace Autodesk.Civil.DynamoNodes
{
    public class AlignmentEntity
    {

        /// <summary>
        /// The constructor fills this with an `as` cast, so it holds the entity typed as
        /// AlignmentCurve, which is the type every other member reads from.
        /// </summary>
        internal Autodesk.Civil.DatabaseServices.AlignmentCurve TheEntity;
        internal Autodesk.Civil.DatabaseServices.Alignment TheAlignment;
        /// <summary>
        /// Zero-based order of the entity within the alignment; it is the value passed to
        /// GetEntityByOrder when stepping to neighbours.
        /// </summary>
        internal int Index;

        internal AlignmentEntity(Autodesk.Civil.DatabaseServices.Alignment alignment, Autodesk.Civil.DatabaseServices.AlignmentEntity ent, int index)
        {
            this.TheEntity = ent as Autodesk.Civil.DatabaseServices.AlignmentCurve;
            this.TheAlignment = alignment;
            this.Index = index;
        }


        public Autodesk.DesignScript.Geometry.Point EndPoint
        {
            get => TheEntity.EndPoint.ToDyn();
        }

        public double EndStation
        {
            get => TheEntity.EndStation;
        }

        public string EntityType
        {
            get => TheEntity.EntityType.ToString();
        }

        public bool GreaterThan180
        {
            get
            {
                try
                {
                    // The property is looked up by name at runtime instead of being read directly.
                    // If it is not found, or reading it throws, the node reports false rather than
                    // failing.
                    var _p = TheEntity.GetType().GetProperty("GreaterThan180", BindingFlags.Public | BindingFlags.Instance);
                    if (_p != null) return (bool)_p.GetValue(TheEntity, Array.Empty<object>());
                    else return false;
                }
                catch (Exception)
                { return false; }
            }
        }

        public double HighestDesignSpeed
        {
            get => TheEntity.HighestDesignSpeed;
        }

        public double Length
        {
            get => TheEntity.Length;
        }

        public Autodesk.Civil.DynamoNodes.AlignmentEntity NextEntity
        {
            get
            {
                // At the last entity there is no next one, so the result is null. For example,
                // with 3 entities, Index 2 returns null, while Index 1 wraps the entity at order
                // 2.
                if (this.Index == TheAlignment.Entities.Count - 1) return null;
                else return new Autodesk.Civil.DynamoNodes.AlignmentEntity(TheAlignment, TheAlignment.Entities.GetEntityByOrder(Index + 1), Index + 1);
            }
        }

        public int Number
        {
            // Converts the zero-based order to a one-based number, so Index 0 is shown as entity
            // 1.
            get => Index + 1;
        }

        public Autodesk.Civil.DynamoNodes.AlignmentEntity PreviousEntity
        {
            get
            {
                // At the first entity there is no previous one, so the result is null; otherwise
                // the entity at Index - 1 is wrapped.
                if (this.Index == 0) return null;
                else return new Autodesk.Civil.DynamoNodes.AlignmentEntity(TheAlignment, TheAlignment.Entities.GetEntityByOrder(Index - 1), Index - 1);
            }
        }

        public Autodesk.DesignScript.Geometry.Point StartPoint
        {
            get => TheEntity.StartPoint.ToDyn();
        }

        public double StartStation
        {
            get => TheEntity.StartStation;
        }
        /// <summary>
        /// The dictionary keys match the MultiReturn names, so Dynamo shows four outputs; the
        /// sub-entity wrappers rely on "All" keeping sub-entity order.
        /// </summary>
        [NodeCategory("Query")]
        [MultiReturn(new[] { "All", "Lines", "Arcs", "Spirals" })]
        public Dictionary<string, List<AlignmentSubEntity>> SubEntities()
        {
            List<AlignmentSubEntity> all = new List<AlignmentSubEntity>();
            List<AlignmentSubEntity> lines = new List<AlignmentSubEntity>();
            List<AlignmentSubEntity> arcs = new List<AlignmentSubEntity>();
            List<AlignmentSubEntity> spirals = new List<AlignmentSubEntity>();

            int subCount = TheEntity.SubEntityCount;
            // Every sub-entity goes into "All" at the same position as its index i. A line, arc or
            // spiral also goes into its own typed list, and any other type appears only in "All",
            // as a base wrapper.
            for (int i = 0; i < subCount; i++)
            {
                // The `as` casts match the type reported here, so each typed wrapper receives the
                // matching underlying object.
                switch (TheEntity[i].SubEntityType)
                {
                    case AlignmentSubEntityType.Line:
                        AlignmentSubEntityLine l = new AlignmentSubEntityLine(TheAlignment, TheEntity, TheEntity[i] as Autodesk.Civil.DatabaseServices.AlignmentSubEntityLine, Index, i);
                        all.Add(l);
                        lines.Add(l);
                        break;
                    case AlignmentSubEntityType.Arc:
                        AlignmentSubEntityArc a = new AlignmentSubEntityArc(TheAlignment, TheEntity, TheEntity[i] as Autodesk.Civil.DatabaseServices.AlignmentSubEntityArc, Index, i);
                        all.Add(a);
                        arcs.Add(a);
                        break;
                    case AlignmentSubEntityType.Spiral:
                        AlignmentSubEntitySpiral s = new AlignmentSubEntitySpiral(TheAlignment, TheEntity, TheEntity[i] as Autodesk.Civil.DatabaseServices.AlignmentSubEntitySpiral, Index, i);
                        all.Add(s);
                        spirals.Add(s);
                        break;
                    default:
                        all.Add(new AlignmentSubEntity(TheAlignment, TheEntity, TheEntity[i], Index, i));
                        break;
                }
            }

            return new Dictionary<String, List<AlignmentSubEntity>>
            {
                { "All", all },
                { "Lines", lines},
                { "Arcs", arcs },
                { "Spirals", spirals }
            };
        }

        /// <summary>
        /// Returns the name of the entity's Constraint1 value.
        /// </summary>
        public string TangencyConstraint
        {
            get => TheEntity.Constraint1.ToString();
        }

        public override string ToString()
        {
            return $"AlignmentEntity(Number = {this.Number}, Type = {TheEntity.EntityType})";
         }
    }
}
