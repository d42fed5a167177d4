using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        /// <summary>
        /// Arc length for which the degree of curvature of an arc is given: the angle an arc of 100
        /// drawing units subtends.
        /// </summary>
        private const double degreeOfCurvatureUnitArcLength = 100.0;

        /// <summary>
        /// Lists the lines, arcs and spirals of every element of the alignment, in element order
        /// and in order within each element, with the station filter applied. Entities that
        /// cannot be fetched are skipped, like in GetSubEntityCountFromAlignment.
        /// </summary>
        internal static List<CvxAlignmentSubEntity> GetAlignmentSubEntitiesListByAlignment(Transaction ts,
            Alignment c3dAlignment, LayoutStyle lStyle, bool isStationRangeFilter, double startStationRange,
            double endStationRange)
        {
            var rtnSubEntitiesList = new List<CvxAlignmentSubEntity>();
            if (c3dAlignment == null)
            {
                return rtnSubEntitiesList;
            }

            int entityCount = c3dAlignment.Entities.Count;
            for (int i = 0; i < entityCount; i++)
            {
                AlignmentEntity c3dEntity;
                try
                {
                    c3dEntity = c3dAlignment.Entities.GetEntityByOrder(i);
                }
                catch
                {
                    continue;
                }
                if (c3dEntity == null)
                {
                    continue;
                }

                CvxAlignmentEntityType parentEntityType = convertAlignmentEntityType(c3dEntity);
                CvxAlignmentEntityConstraintType parentConstraintType = convertAlignmentEntityConstraintType(c3dEntity);

                for (int j = 0; j < c3dEntity.SubEntityCount; j++)
                {
                    AlignmentSubEntity c3dSubEntity = c3dEntity[j];
                    // The civil layer gives no parameter constraint to read here, so it stays
                    // unknown (-1).
                    var cvxSubEntity = new CvxAlignmentSubEntity(i, j, parentEntityType, parentConstraintType, -1);

                    switch (c3dSubEntity)
                    {
                        case AlignmentSubEntityLine c3dLine:
                            GetAlignmentSubEntityLineProperties(ts, c3dAlignment, c3dLine, cvxSubEntity, lStyle);
                            break;
                        case AlignmentSubEntityArc c3dArc:
                            GetAlignmentSubEntityArcProperties(ts, c3dAlignment, c3dArc, cvxSubEntity, lStyle, degreeOfCurvatureUnitArcLength);
                            break;
                        case AlignmentSubEntitySpiral c3dSpiral:
                            GetAlignmentSubEntitySpiralProperties(ts, c3dAlignment, c3dEntity, c3dSpiral, cvxSubEntity, lStyle);
                            break;
                        default:
                            continue;
                    }

                    if (IsAlignmentSubEntityWithinStationRange(cvxSubEntity, isStationRangeFilter, startStationRange, endStationRange))
                    {
                        rtnSubEntitiesList.Add(cvxSubEntity);
                    }
                }
            }

            // Design speeds of the alignment apply at the sub-entity ends, as for profile entities.
            SortedDictionary<double, double> designSpeeds = GetDesignSpeedsFromAlignment(ts, c3dAlignment);
            if (designSpeeds.Count > 0)
            {
                foreach (var cvxSubEntity in rtnSubEntitiesList)
                {
                    cvxSubEntity.StartDesignSpeed = GetDesignSpeedAtStation(designSpeeds, cvxSubEntity.StartStation);
                    cvxSubEntity.EndDesignSpeed = GetDesignSpeedAtStation(designSpeeds, cvxSubEntity.EndStation);
                }
            }

            return rtnSubEntitiesList;
        }

        /// <summary>
        /// The element kinds share their names with CvxAlignmentEntityType.
        /// </summary>
        private static CvxAlignmentEntityType convertAlignmentEntityType(AlignmentEntity c3dEntity)
        {
            return Enum.TryParse(c3dEntity.EntityType.ToString(), true, out CvxAlignmentEntityType entityType)
                ? entityType
                : CvxAlignmentEntityType.Unknown;
        }

        /// <summary>
        /// A floating element hangs on one neighbour: the previous one when it has one, else the
        /// next one.
        /// </summary>
        private static CvxAlignmentEntityConstraintType convertAlignmentEntityConstraintType(AlignmentEntity c3dEntity)
        {
            switch (c3dEntity.Constraint1.ToString())
            {
                case "Fixed":
                    return CvxAlignmentEntityConstraintType.Fixed;
                case "Free":
                    return CvxAlignmentEntityConstraintType.Free;
                case "Floating":
                    return c3dEntity.EntityBefore != 0
                        ? CvxAlignmentEntityConstraintType.FloatOnPrev
                        : CvxAlignmentEntityConstraintType.FloatOnNext;
                default:
                    return CvxAlignmentEntityConstraintType.Unknown;
            }
        }
    }
}
