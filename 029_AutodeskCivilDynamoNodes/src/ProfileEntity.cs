/*
 * Wraps a single entity of a Civil 3D profile as a Dynamo object, pairing the database entity with
 * the Profile wrapper that owns it. Query properties read values directly from the entity. Where a
 * value exists only on the circular, symmetric parabola or asymmetric parabola subclasses, they
 * switch on the entity's type to reach it. Number, PreviousEntity and NextEntity work from the
 * owning profile's sorted entity list. Setters open the profile's database object for write,
 * change the entity, downgrade it again and return this same wrapper so calls can be chained.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.Civil.DynamoNodes;
using Autodesk.DesignScript.Runtime;
using DynamoServices;
using Dynamo.Graph.Nodes;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Instances are built only internally with both references set. Properties read the entity on
    /// each access, so they reflect its state at the moment they are read.
    /// </summary>
    public class ProfileEntity
    {
        // this is the handle to an actual ProfileEntity object in a profile
        internal Autodesk.Civil.DatabaseServices.ProfileEntity TheEntity;
        // we are also keeping track of the Profile in order to sort entities on the query properties
        internal Profile TheProfile;

        /// <summary>
        /// Neither argument is checked here. Members that dereference TheEntity or TheProfile
        /// depend on the caller supplying both.
        /// </summary>
        internal ProfileEntity(Autodesk.Civil.DatabaseServices.ProfileEntity ent, Profile profile)
        {
            TheEntity = ent;
            TheProfile = profile;
        }

        #region Query

        public double EndElevation
        {
            get { return TheEntity.EndElevation; }
        }

        public double StartElevation
        {
            get { return TheEntity.StartElevation; }
        }

        public string Type
        {
            // Returns the name of the entity type enumeration value, such as Tangent or Circular,
            // rather than the enum itself.
            get { return TheEntity.EntityType.ToString(); }
        }

        public double EndStation
        {
            get { return TheEntity.EndStation; }
        }

        public double StartStation
        {
            get { return TheEntity.StartStation; }
        }

        [NodeCategory("Query")]
        [MultiReturn(new[] { "Station", "Elevation" })]
        public Dictionary<string, double?> HighPoint()
        {
            // Only a crest curve has a high point. Tangents, sag curves and any entity whose
            // CurveType is empty get a dictionary with both values null, so both output ports
            // still exist.
            if (TheEntity.EntityType == Autodesk.Civil.DatabaseServices.ProfileEntityType.Tangent || CurveType != "Crest")
                return new Dictionary<string, double?> { { "Station", null }, { "Elevation", null } };

            double station;
            double elevation;
            bool crest;
            // The station and elevation come from the subclass-specific high/low point properties.
            // For a crest, that point is the summit.
            GetHighLowPoint(out station, out elevation, out crest);

            return new Dictionary<string, double?>
            {
                { "Station", station },
                { "Elevation", elevation }
            };
        }

        [NodeCategory("Query")]
        [MultiReturn(new[] { "Station", "Elevation" })]
        public Dictionary<string, double?> LowPoint()
        {
            // Mirror of HighPoint: only a sag curve has a low point, and everything else returns
            // two nulls.
            if (TheEntity.EntityType == Autodesk.Civil.DatabaseServices.ProfileEntityType.Tangent || CurveType != "Sag")
                return new Dictionary<string, double?> { { "Station", null }, { "Elevation", null } };

            double station;
            double elevation;
            bool crest;
            GetHighLowPoint(out station, out elevation, out crest);

            return new Dictionary<string, double?>
            {
                { "Station", station },
                { "Elevation", elevation }
            };
        }

        /// <summary>
        /// Casts the entity to its concrete curve class, chosen by EntityType, and copies out the
        /// high/low point and whether the curve is a crest.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        private void GetHighLowPoint(out double station, out double elevation, out bool crest)
        {
            // Out parameters must be assigned on every path, including the default branch that
            // returns immediately. Those entities therefore report station NaN, elevation 0.0 and
            // crest false.
            station = double.NaN;
            elevation = 0.0;
            crest = false;

            switch (TheEntity.EntityType)
            {
                default:
                    return;

                case Autodesk.Civil.DatabaseServices.ProfileEntityType.Circular:

                    Autodesk.Civil.DatabaseServices.ProfileCircular circular = (Autodesk.Civil.DatabaseServices.ProfileCircular) this.TheEntity;
                    station = circular.HighLowPointStation;
                    elevation = circular.HighLowPointElevation;
                    crest = circular.CurveType == Autodesk.Civil.DatabaseServices.VerticalCurveType.Crest;
                    return;

                case Autodesk.Civil.DatabaseServices.ProfileEntityType.UnsymmetricParabola:

                    Autodesk.Civil.DatabaseServices.ProfileParabolaAsymmetric asymmetric = (Autodesk.Civil.DatabaseServices.ProfileParabolaAsymmetric) this.TheEntity;
                    station = asymmetric.HighLowPointStation;
                    elevation = asymmetric.HighLowPointElevation;
                    crest = asymmetric.CurveType == Autodesk.Civil.DatabaseServices.VerticalCurveType.Crest;
                    return;

                case Autodesk.Civil.DatabaseServices.ProfileEntityType.SymmetricParabola:

                    Autodesk.Civil.DatabaseServices.ProfileParabolaSymmetric symmetric = (Autodesk.Civil.DatabaseServices.ProfileParabolaSymmetric)this.TheEntity;
                    station = symmetric.HighLowPointStation;
                    elevation = symmetric.HighLowPointElevation;
                    crest = symmetric.CurveType == Autodesk.Civil.DatabaseServices.VerticalCurveType.Crest;
                    return;

            }
        }

        /// <summary>
        /// Only tangents carry a grade. For any other entity an info message is logged and null is
        /// returned, so the node output is empty rather than failing.
        /// </summary>
        public double? Grade
        {
            get
            {
                Autodesk.Civil.DatabaseServices.ProfileTangent tangent = this.TheEntity as Autodesk.Civil.DatabaseServices.ProfileTangent;
                if (tangent != null)
                {
                    return tangent.Grade;
                }
                LogWarningMessageEvents.OnLogInfoMessage(Resources.Resources.EXCEPTION_MESSAGE_NOT_A_TANGENT);
                return null;
            }
        }

        public string Constraint1
        {
            get { return TheEntity.Constraint1.ToString(); }
        }

        public string Constraint2
        {
            get
            {
                // Asymmetric parabolas report an empty string here instead of a second constraint
                // value.
                return TheEntity.EntityType == Autodesk.Civil.DatabaseServices.ProfileEntityType.UnsymmetricParabola ?
                        "" : TheEntity.Constraint2.ToString();
            }
        }

        public double HighestDesignSpeed
        {
            get { return TheEntity.HighestDesignSpeed; }
        }

        public double Length
        {
            get { return TheEntity.Length; }
        }

        public int Number
        {
            get
            {
                // Numbering is 1-based in the profile's sorted order, and an entity is matched by
                // exact equality of its start station. Example: for sorted entities starting at 0,
                // 100 and 250, the entity starting at 100 gets number 2. If no start station
                // matches, the result is 0.
                int i = 1;
                foreach (var pe in this.TheProfile.GetSortedEntities())
                {
                    if (pe.StartStation == this.TheEntity.StartStation)
                        return i;
                    ++i;
                }
                return 0;
            }
        }

        public ProfileEntity PreviousEntity
        {
            get
            {
                try
                {
                    // Looks for the sorted entity whose Number is one less than this one. First
                    // throws when there is none, as for entity 1, and the catch turns that into
                    // null.
                    return TheProfile.GetSortedEntities().Where(x => x.Number == Number - 1).First();

                }
                catch
                {
                    return null;
                }
            }
        }

        public ProfileEntity NextEntity
        {
            get
            {
                try
                {
                    // Same lookup one position ahead. The last entity has no successor, so the
                    // exception from First is caught and null is returned.
                    return TheProfile.GetSortedEntities().Where(x => x.Number == Number + 1).First();

                }
                catch
                {
                    return null;
                }
            }
        }

        public string CurveType
        {
            get
            {
                // Tries each of the three curve subclasses in turn and returns its crest/sag
                // enumeration name. Tangents and other entity types fall through to an empty
                // string, which HighPoint and LowPoint treat as neither crest nor sag.
                var circular = TheEntity as Autodesk.Civil.DatabaseServices.ProfileCircular;
                if (circular != null)
                {
                    return circular.CurveType.ToString();
                }
                var symmetricParabola = TheEntity as Autodesk.Civil.DatabaseServices.ProfileParabolaSymmetric;
                if (symmetricParabola != null)
                {
                    return symmetricParabola.CurveType.ToString();
                }
                var asymmetricParabola = TheEntity as Autodesk.Civil.DatabaseServices.ProfileParabolaAsymmetric;
                if (asymmetricParabola != null)
                {
                    return asymmetricParabola.CurveType.ToString();
                }
                return String.Empty;
            }
        }

        private bool IsCurve()
        {
            // Any entity that is neither a tangent nor a vertical entity counts as a curve.
            // SetLength uses this as its gate.
            return TheEntity.EntityType != Autodesk.Civil.DatabaseServices.ProfileEntityType.Tangent && TheEntity.EntityType != Autodesk.Civil.DatabaseServices.ProfileEntityType.Vertical;
        }

        public ProfileEntity SetLength(double length)
        {
            // Non-curves are left untouched: an info message is logged and the same wrapper is
            // returned, so a chained graph keeps running.
            if (!IsCurve())
            {
                LogWarningMessageEvents.OnLogInfoMessage(Resources.Resources.PROFILEENTITY_SETLENGTH_NOT_A_PROFILE_CURVE);
                return this;
            }

            // The profile's database object must be open for write before the entity can be
            // modified. Downgrading afterwards returns it to read mode for later queries.
            TheProfile.InternalDBObject.UpgradeOpen();
            // The type pattern picks whichever concrete subclass exposes a settable Length.
            switch (this.TheEntity)
            {
                case Autodesk.Civil.DatabaseServices.ProfileCircular c:
                    c.Length = length;
                    break;
                case Autodesk.Civil.DatabaseServices.ProfileParabolaSymmetric ps: 
                    ps.Length = length;
                    break;
                case Autodesk.Civil.DatabaseServices.ProfileParabolaAsymmetric pa: 
                    pa.Length = length;
                    break;
            }
            TheProfile.InternalDBObject.DowngradeOpen();

            return this;
        }

        public double? K
        {
            get
            {
                // K is read for all three curve kinds. Any other entity logs an info message and
                // yields null.
                switch (TheEntity.EntityType)
                {
                    case Autodesk.Civil.DatabaseServices.ProfileEntityType.Circular:
                        return (TheEntity as Autodesk.Civil.DatabaseServices.ProfileCircular).K;

                    case Autodesk.Civil.DatabaseServices.ProfileEntityType.SymmetricParabola:
                        return (TheEntity as Autodesk.Civil.DatabaseServices.ProfileParabolaSymmetric).K;

                    case Autodesk.Civil.DatabaseServices.ProfileEntityType.UnsymmetricParabola:
                        return (TheEntity as Autodesk.Civil.DatabaseServices.ProfileParabolaAsymmetric).K;

                    default:
                        LogWarningMessageEvents.OnLogInfoMessage(Resources.Resources.EXCEPTION_MESSAGE_NOT_CIRCULAR_OR_SYMMETRIC);
                        return null;
                }
            }
        }

        public ProfileEntity SetK(double k)
        {
            TheProfile.InternalDBObject.UpgradeOpen();
            // Unlike the getter, a non-curve entity here throws InvalidOperationException instead
            // of yielding null.
            switch (TheEntity.EntityType)
            {
                case Autodesk.Civil.DatabaseServices.ProfileEntityType.Circular:
                    (TheEntity as Autodesk.Civil.DatabaseServices.ProfileCircular).K = k;
                    break;

                case Autodesk.Civil.DatabaseServices.ProfileEntityType.SymmetricParabola:
                    (TheEntity as Autodesk.Civil.DatabaseServices.ProfileParabolaSymmetric).K = k;
                    break;

                case Autodesk.Civil.DatabaseServices.ProfileEntityType.UnsymmetricParabola:
                    (TheEntity as Autodesk.Civil.DatabaseServices.ProfileParabolaAsymmetric).K = k;
                    break;

                default:
                    throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_NOT_CIRCULAR_OR_SYMMETRIC);
            }
            TheProfile.InternalDBObject.DowngradeOpen();

            return this;
        }

        [NodeCategory("Query")]
        [MultiReturn(new[] { "Asymmetric Length 1", "Asymmetric Length 2" })]
        public Dictionary<string, object> AsymmetricLengths()
        {
            // Only asymmetric parabolas have two separate lengths. For any other type both outputs
            // are null and an info message is logged.
            if (TheEntity.EntityType == Autodesk.Civil.DatabaseServices.ProfileEntityType.UnsymmetricParabola)
            {
                var entity = TheEntity as Autodesk.Civil.DatabaseServices.ProfileParabolaAsymmetric;
                double asymmetricLength1 = entity.AsymmetricLength1;
                double asymmetricLength2 = entity.AsymmetricLength2;
                return new Dictionary<string, object>
                {
                    { "Asymmetric Length 1", asymmetricLength1 },
                    { "Asymmetric Length 2", asymmetricLength2 }
                };
            }
            LogWarningMessageEvents.OnLogInfoMessage(Resources.Resources.EXCEPTION_MESSAGE_NOT_AYSMMETRIC);
            return new Dictionary<string, object>
            {
                { "Asymmetric Length 1", null },
                { "Asymmetric Length 2", null }
            };
        }

        public ProfileEntity SetAsymmetricLengths(double asymmetricLength1, double asymmetricLength2)
        {
            TheProfile.InternalDBObject.UpgradeOpen();
            // Both lengths are written on the same open entity. Any non-asymmetric entity throws
            // InvalidOperationException.
            if (TheEntity.EntityType == Autodesk.Civil.DatabaseServices.ProfileEntityType.UnsymmetricParabola)
            {
                var unsym = TheEntity as Autodesk.Civil.DatabaseServices.ProfileParabolaAsymmetric;
                unsym.AsymmetricLength1 = asymmetricLength1;
                unsym.AsymmetricLength2 = asymmetricLength2;
            }
            else
            {
                throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_NOT_AYSMMETRIC);
            }
            TheProfile.InternalDBObject.DowngradeOpen();
            return this;
        }

        public double? Radius
        {
            get
            {
                // Radius is exposed only by circular curves and symmetric parabolas. Asymmetric
                // parabolas and tangents fall to the default branch, log a message and return
                // null.
                switch (TheEntity.EntityType)
                {
                    case Autodesk.Civil.DatabaseServices.ProfileEntityType.Circular:
                        return (TheEntity as Autodesk.Civil.DatabaseServices.ProfileCircular).Radius;
                    case Autodesk.Civil.DatabaseServices.ProfileEntityType.SymmetricParabola:
                        return (TheEntity as Autodesk.Civil.DatabaseServices.ProfileParabolaSymmetric).Radius;

                    default:
                        LogWarningMessageEvents.OnLogInfoMessage(Resources.Resources.EXCEPTION_MESSAGE_NOT_CIRCULAR_OR_SYMMETRIC);
                        return null;
                }
            }
        }

        public ProfileEntity SetRadius(double radius)
        {
            TheProfile.InternalDBObject.UpgradeOpen();
            // Accepts the same two curve types as the getter. Any other type throws
            // InvalidOperationException.
            switch (TheEntity.EntityType)
            {
                case Autodesk.Civil.DatabaseServices.ProfileEntityType.Circular:
                    (TheEntity as Autodesk.Civil.DatabaseServices.ProfileCircular).Radius = radius;
                    break;
                case Autodesk.Civil.DatabaseServices.ProfileEntityType.SymmetricParabola:
                    (TheEntity as Autodesk.Civil.DatabaseServices.ProfileParabolaSymmetric).Radius = radius;
                    break;

                default:
                    throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_NOT_CIRCULAR_OR_SYMMETRIC);
            }
            TheProfile.InternalDBObject.DowngradeOpen();
            return this;
        }

        [NodeCategory("Query")]
        [MultiReturn(new[] { "Headlight Sight Distance Minimum K", "Passing Sight Distance Minimum K", "Stopping Sight Distance Minimum K" })]
        public Dictionary<string, double> MinimumKValues()
        {
            double HeadlightSightDistanceMinimumK;
            double PassingSightDistanceMinimumK;
            double StoppingSightDistanceMinimumK;
            // Each minimum K read has its own try block, so a property that throws yields 0.0 for
            // that output without losing the other two.
            try
            {
                StoppingSightDistanceMinimumK = TheEntity.MinimumKValueHSD;
            }
            catch
            {
                StoppingSightDistanceMinimumK = 0.0;
            }
            try
            {
                HeadlightSightDistanceMinimumK = TheEntity.MinimumKValuePSD;
            }
            catch
            {
                HeadlightSightDistanceMinimumK = 0.0;
            }
            try
            {
                PassingSightDistanceMinimumK = TheEntity.MinimumKValueSSD;
            }
            catch
            {
                PassingSightDistanceMinimumK = 0.0;
            }
            // The dictionary keys repeat the MultiReturn names declared above, which Dynamo uses
            // to route each value to its output port.
            return new Dictionary<string, double>
            {
                { "Headlight Sight Distance Minimum K", StoppingSightDistanceMinimumK },
                { "Passing Sight Distance Minimum K", HeadlightSightDistanceMinimumK },
                { "Stopping Sight Distance Minimum K", PassingSightDistanceMinimumK }
            };
        }

        public override string ToString()
        {
            // Reading Number here walks the profile's sorted entity list, so printing an entity
            // enumerates the whole profile.
            return $"ProfileEntity(Number = {Number}, Type = {TheEntity.EntityType})";
        }
        #endregion
    }
}
