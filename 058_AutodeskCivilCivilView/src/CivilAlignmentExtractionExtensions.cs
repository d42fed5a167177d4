using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Civil.DatabaseServices;
using Autodesk.CVE.Data.Civil;
using Lanvitec.Math.Core;
using Lanvitec.Math.Geometry3D;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;


namespace Autodesk.Civil.CivilView
{
    /// <summary>
    /// Holds no state of its own; every method works only on the objects passed in, apart from the
    /// AppGlobals flags it reads.
    /// </summary>
    public static class CivilAlignmentExtractionExtensions
    {
        /// <summary>
        /// Returns the multiples of interval lying in the half-open range [startStation,
        /// endStation). The first value is startStation rounded up to the next multiple, and
        /// endStation itself is never returned, even when it is a multiple. For start 103.2, end
        /// 150 and interval 20, Ceiling(5.16) gives 6, so the list is 120 and 140, while 160 fails
        /// the bound. A start that is already a multiple, such as 100, is returned as is. With
        /// interval zero the first value is NaN, the loop test fails, and the list is empty.
        /// </summary>
        private static IEnumerable<double> GetIntervalStationRange(double startStation, double endStation, double interval)
        {
            List<double> stations = new List<double>();
            // Values after the first are reached by repeated addition rather than multiplication,
            // so for fractional intervals they can differ from exact multiples in the last bits.
            // This matters because callers use them as exact dictionary keys.
            for (double nextStation = Math.Ceiling(startStation / interval) * interval;
                nextStation < endStation; nextStation += interval)
            {
                stations.Add(nextStation);
            }

            // The list can also be empty when no multiple falls before the end: start 145, end 150
            // and interval 20 give 160 at once, which fails the bound.
            return stations;
        }

        /// <summary>
        /// Fills the profile-related fields of sample for one station and returns the elevation to
        /// use, falling back to defaultElevation when no profile entity touches the station.
        /// Entities are matched through the CivProfile copy only: by exact equality with their
        /// start or end station in the first pass, and by strict containment in the second. The
        /// elevation and grade themselves come from the live Profile.
        /// </summary>
        private static double ProvideStationSampleWithProfileDetails(CivAlignmentStationSample sample, Profile profile, CivProfile civProfile, double station, double defaultElevation)
        {
            double elevation = defaultElevation;
            // First pass covers entities that begin or end exactly at this station. At an interior
            // break both neighbours match, for example a tangent ending and a circular curve
            // starting at 350. The first circular curve or symmetric parabola found returns at
            // once with its radius, while tangents and other types only overwrite the type and
            // elevation and let the loop go on.
            var sampleEntities = civProfile.Entities.Where(entity => station == entity.StartStation || station == entity.EndStation);
            foreach (var entity in sampleEntities)
            {
                sample.IsProfileEntityStartOrEnd = true;
                sample.ProfileEntityType = entity.EntityType;
                elevation = profile.ElevationAt(station);
                // If GradeAt throws, the grade keeps whatever the sample already held, which for a
                // copied alignment sample is the copied value.
                try { sample.Grade = profile.GradeAt(station); } catch { }
                switch (entity.EntityType)
                {
                    case CivProfileEntityType.Circular:
                        // The cast assumes an entity whose type is Circular is a
                        // CivProfileEntityCircular. Its Radius is filled only when profile entity
                        // data was included during profile extraction; otherwise the sample
                        // receives that field's default value.
                        sample.ProfileRadius = ((CivProfileEntityCircular)entity).Radius;
                        return elevation;
                    case CivProfileEntityType.SymmetricParabola:
                        sample.ProfileRadius = ((CivProfileEntityParabolaSymmetric)entity).Radius;
                        return elevation;
                    default:
                        break;
                }
            }

            // The second pass runs even after a boundary match that did not return, so an entity
            // strictly containing the station can still overwrite type, grade and elevation.
            // Unlike the first pass, GradeAt is not guarded here, so an exception from it leaves
            // this method. IsProfileEntityStartOrEnd is not touched, so it stays as the first pass
            // or the copied sample set it.
            sampleEntities = civProfile.Entities.Where(entity => station > entity.StartStation && station < entity.EndStation);
            foreach (var entity in sampleEntities)
            {
                sample.ProfileEntityType = entity.EntityType;
                sample.Grade = profile.GradeAt(station);
                elevation = profile.ElevationAt(station);

                switch (entity.EntityType)
                {
                    case CivProfileEntityType.Circular:
                        sample.ProfileRadius = ((CivProfileEntityCircular)entity).Radius;
                        return elevation;
                    case CivProfileEntityType.SymmetricParabola:
                        sample.ProfileRadius = ((CivProfileEntityParabolaSymmetric)entity).Radius;
                        return elevation;
                    default:
                        break;
                }
            }

            // Reached when no circular curve or symmetric parabola matched: the value is the last
            // matched entity's elevation, or defaultElevation if nothing matched.
            return elevation;
        }

        /// <summary>
        /// Builds one station sample on the alignment, optionally enriched by a profile.
        /// Alignment-only callers pass null for both profile arguments and never get null back.
        /// Profile callers get null for a station outside the alignment's station range, and they
        /// drop it. Offset and tolerance are forwarded to PointLocation unchanged; every caller
        /// here passes 0.0 for both.
        /// </summary>
        private static CivAlignmentStationSample CreateStationSample(Alignment alignment, CivAlignment civAlignment, Profile profile, CivProfile civProfile, double station, double offset, double tolerance, CivAlignmentStationSample existingSample, ExportParameters parameters)
        {
            if (profile != null && civProfile != null)
            {
                // Checked only on the profile path; the alignment-only path takes its stations
                // from the alignment's own sub-entities and does no range check.
                if (station < civAlignment.StartingStation || station > civAlignment.EndingStation)
                {
                    return null;
                }
            }

            // DefaultElevation is the elevation of every sample built without a profile, and of
            // profile samples at stations outside the profile's range.
            double elevation = parameters.DefaultElevation;
            // Later writes go into the object GetDeepCopy returns rather than into existingSample,
            // so the alignment's own sample objects are not changed by profile extraction.
            var civSample = existingSample != null ? existingSample.GetDeepCopy() : new CivAlignmentStationSample();

            if (profile != null && civProfile != null)
            {
                // A station inside the alignment but outside the profile's range gets
                // DefaultElevation and no profile fields. This way the profile's sample list still
                // spans every alignment sample that passed the range check.
                if (station >= civProfile.StartingStation && station <= civProfile.EndingStation)
                {
                    elevation = ProvideStationSampleWithProfileDetails(civSample, profile, civProfile, station, parameters.DefaultElevation);
                    // The alignment sub-entity type is looked up only for a fresh sample at a
                    // profile break. Because there was no base sample at the station, the sample
                    // that follows it is used instead.
                    if (existingSample == null)
                    {
                        if (civSample.IsProfileEntityStartOrEnd)
                        {
                            // A null result from GetSampleAfterStation leaves
                            // AlignmentSubEntityType at its existing value.
                            var alignmentSample = civAlignment.GetSampleAfterStation(station);
                            if (alignmentSample != null)
                            {
                                civSample.AlignmentSubEntityType = alignmentSample.AlignmentSubEntityType;
                            }
                        }
                    }
                }
            }

            // PointLocation writes easting, northing and bearing through its ref parameters. The
            // third value is stored as Bearing, and the coordinate's Z comes from the elevation
            // chosen above rather than from the alignment.
            double x = 0.0, y = 0.0, z = 0.0;
            alignment.PointLocation(station, offset, tolerance, ref x, ref y, ref z);
            civSample.Station = station;
            civSample.Bearing = z;
            civSample.Coordinate = new Vec3D(x, y, elevation);
            
            // If the radius call throws, AlignmentRadius keeps its copied or default value instead
            // of the sample failing.
            try { civSample.AlignmentRadius = alignment.GetInstantaneousRadius(station); }
            catch { }

            return civSample;
        }

        /// <summary>
        /// Builds the CivAlignment shell: header strings, tree position, type flags, related object
        /// handles and bounding box, but no geometry. Extract(Alignment) must run afterwards and
        /// reads the IsOffsetAlignment value set here. Key is a new GUID on every call, so
        /// converting the same alignment twice gives two different keys, while the handle written
        /// to UniqueHandle stays the same.
        /// </summary>
        public static CivAlignment CreateCivilizedObject(this Alignment obj, CivItem parent, int elementIndex, ExportParameters parameters)
        {
            CivAlignment civObj = new CivAlignment();

            // Header values are read straight from the Civil object without guards, so an
            // exception here leaves the method before any CivAlignment is returned.
            civObj.Head.Name = obj.Name;
            civObj.Head.DisplayName = obj.DisplayName;
            civObj.Head.Description = obj.Description;
            civObj.Head.LayerName = obj.Layer;
            // Handles are stored as the decimal string of the handle's numeric value, whereas the
            // related handles further down are stored as the raw numbers.
            civObj.Head.UniqueHandle = obj.Handle.Value.ToString();
            civObj.Head.FolderHandle = ((Entity)obj).FolderId.Handle.Value.ToString();
            
            
            civObj.Key = Guid.NewGuid().ToString();
            civObj.Index = elementIndex;
            civObj.Parent = parent;
            civObj.Parameters = parameters;
            civObj.AlignmentType = obj.AlignmentType.Civilize();
            civObj.IsSiteless = obj.IsSiteless;
            civObj.IsOffsetAlignment = obj.IsOffsetAlignment;
            civObj.IsReferenceObject = obj.IsReferenceObject;
            civObj.DesignCheckSetHandle = obj.DesignCheckSetId.Handle.Value;
            // A siteless alignment has no site, so SiteHandle keeps its default.
            if (!obj.IsSiteless)
            {
                civObj.SiteHandle = obj.SiteId.Handle.Value;
            }
            // GetChildOffsetAlignmentIds is called twice: the false result fills the static list
            // and the true result fills the dynamic list. Each id contributes only its handle
            // value.
            foreach (ObjectId objectId in obj.GetChildOffsetAlignmentIds(false))
            {
                civObj.StaticChildOffsetAlignmentHandles.Add(objectId.Handle.Value);
            }

            foreach (ObjectId objectId in obj.GetChildOffsetAlignmentIds(true))
            {
                civObj.DynamicChildOffsetAlignmentHandles.Add(objectId.Handle.Value);
            }

            // Bounds is nullable. When it has no value, Boundary keeps whatever CivAlignment's
            // constructor gave it; otherwise the minimum and maximum corners, Z included, are
            // applied one after the other.
            if (obj.Bounds.HasValue)
            {
                Boundary bounds = new Boundary();
                bounds.Apply(obj.Bounds.Value.MinPoint.X, obj.Bounds.Value.MinPoint.Y, obj.Bounds.Value.MinPoint.Z);
                bounds.Apply(obj.Bounds.Value.MaxPoint.X, obj.Bounds.Value.MaxPoint.Y, obj.Bounds.Value.MaxPoint.Z);
                civObj.Boundary = bounds;
            }

            return civObj;
        }

        /// <summary>
        /// Fills a CivAlignment created by CreateCivilizedObject with scalar properties, offset
        /// data, design speeds, entities and station samples, and always returns true. Station
        /// samples come from three passes over the sub-entities (start stations, end stations, then
        /// interval stations) before sorting. The order of these passes decides which sub-entity
        /// type a shared station keeps.
        /// </summary>
        public static bool Extract(this Alignment obj, CivAlignment civObj, ExportParameters parameters)
        {
            try
            {
                // If CreationMode throws, AlignmentCreationType keeps its default, and that
                // default is what the offset check below compares against.
                civObj.AlignmentCreationType = obj.CreationMode.Civilize();
            }
            catch { }

            // These scalar reads are not guarded, so an exception here leaves Extract before
            // entities and samples are built.
            civObj.StartingStation = obj.StartingStation;
            civObj.EndingStation = obj.EndingStation;
            civObj.Length = obj.Length;
            civObj.HasRoundabout = obj.HasRoundabout;
            civObj.UseDesignCheckSet = obj.UseDesignCheckSet;
            civObj.UseDesignCriteriaFile = obj.UseDesignCriteriaFile;
            civObj.UseDesignSpeed = obj.UseDesignSpeed;
            civObj.UseDesignCriteriaFile = obj.UseDesignCriteriaFile;
            civObj.ReferencePointStation = obj.ReferencePointStation;
            civObj.StationIndexIncrement = obj.StationIndexIncrement;
            civObj.StyleName = obj.StyleName;
            civObj.CriteriaFileName = obj.CriteriaFileName;
            civObj.ReferencePoint = new Vec2D(obj.ReferencePoint.X, obj.ReferencePoint.Y);
            // Offset details are copied only for an offset alignment not created at a fixed
            // distance. IsOffsetAlignment comes from CreateCivilizedObject, so a CivAlignment
            // built some other way skips this block.
            if (civObj.IsOffsetAlignment && civObj.AlignmentCreationType != CivAlignmentCreationType.OffsetAlignmentAtDistance)
            {
                civObj.OffsetAlignmentInfo.LockToStartStation = obj.OffsetAlignmentInfo.LockToStartStation;
                civObj.OffsetAlignmentInfo.LockToEndStation = obj.OffsetAlignmentInfo.LockToEndStation;
                civObj.OffsetAlignmentInfo.NominalOffset = obj.OffsetAlignmentInfo.NominalOffset;
                civObj.OffsetAlignmentInfo.ParentAlignmentHandle = obj.OffsetAlignmentInfo.ParentAlignmentId.Handle.Value;
                civObj.OffsetAlignmentInfo.LockMode = obj.OffsetAlignmentInfo.LockMode.Civilize();
                civObj.OffsetAlignmentInfo.UpdateMode = obj.OffsetAlignmentInfo.UpdateMode.Civilize();
                civObj.OffsetAlignmentInfo.Side = obj.OffsetAlignmentInfo.Side.Civilize();
            }

            // Each design speed becomes a CivDesignSpeed with its speed number widened to long, in
            // the order the Civil collection yields them.
            foreach (DesignSpeed designSpeed in obj.DesignSpeeds)
            {
                civObj.DesignSpeeds.Add(new CivDesignSpeed(
                        designSpeed.Station,
                        designSpeed.Value,
                        (long)designSpeed.SpeedNumber,
                        designSpeed.Comment));
            }

            // Add alignment entities
            Extract(obj.Entities, civObj, parameters);

            // Setup civilized station samples for the Alignment
            var civSampleDict = new Dictionary<double, CivAlignmentStationSample>();

            // Add station samples at alignment sub-entity start stations
            for (int i = 0; i < civObj.Entities.Count; ++i)
            {
                // The first pass makes one sample per distinct sub-entity start station, flagged
                // as a boundary and typed by the sub-entity that starts there. Later passes skip
                // stations already present, so for a line from 0 to 100 followed by an arc from
                // 100 to 250, the sample at 100 is typed Arc, not Line.
                var civEntity = civObj.Entities[i];
                for (int j = 0; j < civEntity.SubEntities.Count; ++j)
                {
                    var civSubEntity = civEntity.SubEntities[j];
                    double station = civSubEntity.StartStation;
                    if (!civSampleDict.ContainsKey(station))
                    {
                        // With both profile arguments null, no range check runs and the elevation
                        // is parameters.DefaultElevation. Bearing, coordinate and radius come from
                        // the alignment at offset 0.
                        var sample = CreateStationSample(obj, civObj, null, null, station, 0.0, 0.0, null, parameters);
                        if (sample != null)
                        {
                            sample.AlignmentSubEntityType = civSubEntity.SubEntityType;
                            sample.IsAlignmentSubEntityStartOrEnd = true;
                            civSampleDict.Add(station, sample);
                        }
                    }
                }
            }

            // Add station samples at alignment sub-entity end stations
            for (int i = 0; i < civObj.Entities.Count; ++i)
            {
                var civEntity = civObj.Entities[i];
                for (int j = 0; j < civEntity.SubEntities.Count; ++j)
                {
                    var civSubEntity = civEntity.SubEntities[j];
                    // The second pass adds end stations that no sub-entity starts at. For
                    // contiguous sub-entities this is only the alignment's final station, typed by
                    // the last sub-entity.
                    double station = civSubEntity.EndStation;
                    if (!civSampleDict.ContainsKey(station))
                    {
                        var sample = CreateStationSample(obj, civObj, null, null, station, 0.0, 0.0, null, parameters);
                        if (sample != null)
                        {
                            sample.AlignmentSubEntityType = civSubEntity.SubEntityType;
                            sample.IsAlignmentSubEntityStartOrEnd = true;
                            civSampleDict.Add(station, sample);
                        }
                    }
                }
            }

            // Add station samples at interval stations in alignment sub-entities
            for (int i = 0; i < civObj.Entities.Count; ++i)
            {
                var civEntity = civObj.Entities[i];
                for (int j = 0; j < civEntity.SubEntities.Count; ++j)
                {
                    var civSubEntity = civEntity.SubEntities[j];

                    // The interval depends on the sub-entity type: arcs, lines and spirals each
                    // use their own export setting, and any other type samples every 1.0 station
                    // units.
                    double interval = 1.0;
                    switch (civSubEntity.SubEntityType)
                    {
                        case CivAlignmentSubEntityType.Arc:
                            interval = parameters.AlignmentIntervalCurve;
                            break;

                        case CivAlignmentSubEntityType.Line:
                            interval = parameters.AlignmentIntervalTangent;
                            break;

                        case CivAlignmentSubEntityType.Spiral:
                            interval = parameters.AlignmentIntervalSpiral;
                            break;

                        default:
                            break;
                    }

                    // Interval stations lie in [start, end), so a sub-entity's end station never
                    // comes from here but from the earlier passes. For an arc from 100 to 250 with
                    // AlignmentIntervalCurve 25, the stations are 100 (already present, skipped),
                    // 125, 150, 175, 200 and 225.
                    var stations = GetIntervalStationRange(civSubEntity.StartStation, civSubEntity.EndStation, interval);
                    foreach (double station in stations)
                    {
                        if (!civSampleDict.ContainsKey(station))
                        {
                            var sample = CreateStationSample(obj, civObj, null, null, station, 0.0, 0.0, null, parameters);
                            if (sample != null)
                            {
                                // Interval samples get the sub-entity type but not the boundary
                                // flag, which sets them apart from the break samples made by the
                                // first two passes.
                                sample.AlignmentSubEntityType = civSubEntity.SubEntityType;
                                civSampleDict.Add(station, sample);
                            }
                        }
                    }
                }
            }

            // Sort the station samples and add them to the CivAlignment
            var sortedStations = new double[civSampleDict.Count];
            // Dictionary enumeration order is not sorted, so the keys are copied to an array and
            // sorted ascending. The samples are then appended in station order after anything
            // StationSamples already held.
            int count = 0;
            foreach (var pair in civSampleDict)
            {
                sortedStations[count] = pair.Key;
                count++;
            }

            Array.Sort(sortedStations);
            foreach (double station in sortedStations)
            {
                civObj.StationSamples.Add(civSampleDict[station]);
            }

            return true;
        }

        /// <summary>
        /// Converts each usable alignment entity into a CivAlignmentEntity with its sub-entities
        /// and appends it to civObj.Entities in collection order; always returns true. An entity is
        /// dropped when it is null, when it is a curve that cannot report its start or end station,
        /// or when Create has no converter for its class and EntityType.
        /// </summary>
        public static bool Extract(this AlignmentEntityCollection obj, CivAlignment civObj, ExportParameters parameters)
        {
            for (int i = 0; i < obj.Count; ++i)
            {
                var entity = obj[i];
                if (entity == null)
                {
                    continue;
                }

                // -1 stands for no neighbour id, and it is also the value that remains when
                // reading EntityBefore or EntityAfter throws.
                int alignmentEntityBefore = -1;
                int alignmentEntityAfter = -1;
                try
                {
                    alignmentEntityBefore = entity.EntityBefore;
                }
                catch { }

                try
                {
                    alignmentEntityAfter = entity.EntityAfter;
                }
                catch { }

                // Check for empty alignment entities
                if (entity is AlignmentCurve alignmentCurve)
                {
                    // StartStation and EndStation are read only to see whether they throw. If
                    // either does, the whole entity, sub-entities included, is left out of the
                    // export.
                    bool CHECK = false;
                    try
                    {
                        var type = alignmentCurve.StartStation;
                    }
                    catch
                    {
                        CHECK = true;
                    }
                    try
                    {
                        var type = alignmentCurve.EndStation;
                    }
                    catch
                    {
                        CHECK = true;
                    }

                    if (CHECK)
                    {
                        continue;
                    }
                }

                // Create returns null for an unlisted runtime class or for an EntityType that
                // class does not accept; such entities are skipped without any record.
                CivAlignmentEntity civEntity = entity.Create(parameters);
                if (civEntity == null)
                {
                    continue;
                }

                // The entity id and neighbour ids are widened to long for the Civ model. Entities
                // that are not an AlignmentCurve keep default stations, length and points.
                civEntity.EntityId = (long)entity.EntityId;
                civEntity.Constraint1 = entity.Constraint1.Civilize();
                civEntity.EntityBefore = (long)alignmentEntityBefore;
                civEntity.EntityAfter = (long)alignmentEntityAfter;

                if (entity is AlignmentCurve subCurve)
                {
                    civEntity.StartStation = subCurve.StartStation;
                    civEntity.EndStation = subCurve.EndStation;
                    civEntity.Length = subCurve.Length;
                    civEntity.HighestDesignSpeed = subCurve.HighestDesignSpeed;
                    civEntity.StartPoint = new Vec2D(subCurve.StartPoint.X, subCurve.StartPoint.Y);
                    civEntity.EndPoint = new Vec2D(subCurve.EndPoint.X, subCurve.EndPoint.Y);
                }

                // The entity is added to the list before its sub-entities are filled. Because it
                // is the same object, sub-entities added below still appear under civObj.Entities.
                civObj.Entities.Add(civEntity);

                for (int j = 0; j < entity.SubEntityCount; ++j)
                {
                    CivAlignmentSubEntity civSubEntity;
                    var subEntity = entity[j];
                    // Length is probed for the same purpose as the curve check above. A sub-entity
                    // whose Length throws is left out entirely, so SubEntities can hold fewer
                    // items than SubEntityCount.
                    bool CHECK = false;
                    try
                    {
                        var type = subEntity.Length;
                    }
                    catch
                    {
                        CHECK = true;
                    }
                    if (CHECK)
                    {
                        continue;
                    }
                    switch (subEntity.SubEntityType)
                    {
                        case AlignmentSubEntityType.Arc:
                            civSubEntity = new CivAlignmentSubEntityArc();
                            // A zero-length sub-entity gets the right Civ type but no detail
                            // extraction. A sub-entity that reports Arc but is not an
                            // AlignmentSubEntityArc is still kept and marked ExtractionFailed; the
                            // line and spiral cases below follow the same rule.
                            if (subEntity.Length != 0)
                            {
                                var subArc = subEntity as AlignmentSubEntityArc;
                                if (subArc != null)
                                {
                                    subArc.Extract(civSubEntity as CivAlignmentSubEntityArc, civEntity, parameters);
                                }
                                else
                                {
                                    civSubEntity.ExtractionFailed = true;
                                }
                            }
                            break;
                        case AlignmentSubEntityType.Line:
                            civSubEntity = new CivAlignmentSubEntityLine();
                            if (subEntity.Length != 0)
                            {
                                var subLine = subEntity as AlignmentSubEntityLine;
                                if (subLine != null)
                                {
                                    subLine.Extract(civSubEntity as CivAlignmentSubEntityLine, civEntity, parameters);
                                }
                                else
                                {
                                    civSubEntity.ExtractionFailed = true;
                                }
                            }
                            break;
                        case AlignmentSubEntityType.Spiral:
                            {
                                civSubEntity = new CivAlignmentSubEntitySpiral();
                                if (subEntity.Length != 0)
                                {
                                    var subSpiral = subEntity as AlignmentSubEntitySpiral;
                                    if (subSpiral != null)
                                    {
                                        subSpiral.Extract(civSubEntity as CivAlignmentSubEntitySpiral, civEntity, parameters);
                                    }
                                    else
                                    {
                                        civSubEntity.ExtractionFailed = true;
                                    }
                                }
                            }
                            break;
                        default:
                            // Other sub-entity types are kept as plain CivAlignmentSubEntity
                            // objects carrying only the common fields set below.
                            civSubEntity = new CivAlignmentSubEntity();
                            break;
                    }

                    civEntity.SubEntities.Add(civSubEntity);

                    // Stations, length and end points are copied only for a non-zero length. A
                    // zero-length sub-entity keeps its constructor defaults, and those are the
                    // values the sample passes in Extract(Alignment) read.
                    if (subEntity.Length != 0)
                    {
                        civSubEntity.StartStation = subEntity.StartStation;
                        civSubEntity.EndStation = subEntity.EndStation;
                        civSubEntity.Length = subEntity.Length;
                        civSubEntity.StartPoint = new Vec2D(subEntity.StartPoint.X, subEntity.StartPoint.Y);
                        civSubEntity.EndPoint = new Vec2D(subEntity.EndPoint.X, subEntity.EndPoint.Y);
                        
                        if (AppGlobals.IncludeAlignmentSubEntityData)
                        {
                            try
                            {
                                // The curve group indices arrive as strings. int.Parse throws on
                                // empty or non-numeric text, and the field then keeps its default.
                                civSubEntity.CurveGroupIndex = int.Parse(subEntity.CurveGroupIndex);
                            }
                            catch { }
                            try
                            {
                                civSubEntity.CurveGroupSubEntityIndex = int.Parse(subEntity.CurveGroupSubEntityIndex);
                            }
                            catch { }
                        }
                        
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Chooses the Extract overload for an alignment entity by its upper-cased runtime class
        /// name, then confirms the EntityType the entity reports. It returns null when the name is
        /// not listed or the EntityType is not accepted for that class. For example, an
        /// AlignmentSCS reporting SpiralCurveSpiral goes to Extract(AlignmentSCS) and comes back as
        /// a CivAlignmentEntitySCS, while the same class reporting Line gives null.
        /// </summary>
        public static CivAlignmentEntity Create(this AlignmentEntity obj, ExportParameters parameters)
        {
            // Undefined type is imprecise, so name is the best differentiator
            string name = obj.GetType().Name.ToUpperInvariant();
            // The match is on the exact class name after ToUpperInvariant, so a class derived from
            // one of these under another name falls through to null even though the is-pattern
            // would accept it.
            switch (name)
            {
                case "ALIGNMENTLINE":
                    if (obj is AlignmentLine line && obj.EntityType == AlignmentEntityType.Line)
                    {
                        return line.Extract(parameters);
                    }
                    break;

                case "ALIGNMENTARC":
                    if (obj is AlignmentArc arc && obj.EntityType == AlignmentEntityType.Arc)
                    {
                        return arc.Extract(parameters);
                    }
                    break;

                case "ALIGNMENTSPIRAL":
                    if (obj is AlignmentSpiral spiral && obj.EntityType == AlignmentEntityType.Spiral)
                    {
                        return spiral.Extract(parameters);
                    }
                    break;

                case "ALIGNMENTSCS":
                    // The SCS class covers five EntityType values, including a lone Spiral and
                    // SpiralSpiral; Extract(AlignmentSCS) maps each one to its own Civ type.
                    if (obj is AlignmentSCS scs)
                    {
                        switch (obj.EntityType)
                        {
                            case AlignmentEntityType.Spiral:
                            case AlignmentEntityType.CurveSpiral:
                            case AlignmentEntityType.SpiralCurve:
                            case AlignmentEntityType.SpiralCurveSpiral:
                            case AlignmentEntityType.SpiralSpiral:
                                return scs.Extract(parameters);
                        }
                    }
                    break;

                case "ALIGNMENTSTS":
                    // The STS class accepts the three line-and-spiral forms plus SpiralSpiral,
                    // which Extract(AlignmentSTS) also turns into a CivAlignmentEntitySS.
                    if (obj is AlignmentSTS sts)
                    {
                        switch (obj.EntityType)
                        {
                            case AlignmentEntityType.LineSpiral:
                            case AlignmentEntityType.SpiralLine:
                            case AlignmentEntityType.SpiralLineSpiral:
                                return sts.Extract(parameters);
                            case AlignmentEntityType.SpiralSpiral:
                                return sts.Extract(parameters);
                        }
                    }
                    break;

                case "ALIGNMENTSSCSS":
                    // The SSCSS class accepts three forms, and CurveSpiralSpiral is converted to a
                    // CivAlignmentEntityCSS.
                    if (obj is AlignmentSSCSS ssc)
                    {
                        switch (obj.EntityType)
                        {
                            case AlignmentEntityType.SpiralSpiralCurve:
                                return ssc.Extract(parameters);
                            case AlignmentEntityType.SpiralSpiralCurveSpiralSpiral:
                                return ssc.Extract(parameters);
                            case AlignmentEntityType.CurveSpiralSpiral:
                                return ssc.Extract(parameters);
                        }
                    }
                    break;

                case "ALIGNMENTSCSCS":
                    if (obj is AlignmentSCSCS scsScs && obj.EntityType == AlignmentEntityType.SpiralCurveSpiralCurveSpiral)
                    {
                        return scsScs.Extract(parameters);
                    }
                    break;

                case "ALIGNMENTSCSSCS":
                    if (obj is AlignmentSCSSCS scsSsc && obj.EntityType == AlignmentEntityType.SpiralCurveSpiralSpiralCurveSpiral)
                    {
                        return scsSsc.Extract(parameters);
                    }
                    break;

                case "ALIGNMENTMULTIPLESEGMENTS":
                    if (obj is AlignmentMultipleSegments multipleSegments &&
                        obj.EntityType == AlignmentEntityType.MultipleSegments)
                    {
                        return multipleSegments.Extract(parameters);
                    }
                    break;

                case "ALIGNMENTCTC":
                    if (obj is AlignmentCTC circularTangent &&
                        obj.EntityType == AlignmentEntityType.CurveLineCurve)
                    {
                        return circularTangent.Extract(parameters);
                    }
                    break;

                case "ALIGNMENTCRC":
                    if (obj is AlignmentCRC circularCircular && obj.EntityType == AlignmentEntityType.CurveReverseCurve)
                    {
                        return circularCircular.Extract(parameters);
                    }
                    break;

                case "ALIGNMENTCCRC":
                    if (obj is AlignmentCCRC circularCircularCircular &&
                        obj.EntityType == AlignmentEntityType.CurveCurveReverseCurve)
                    {
                        return circularCircularCircular.Extract(parameters);
                    }
                    break;
            }

            // Reached for every unlisted class name and for each listed class whose EntityType
            // check failed.
            return null;
        }

        // Base classes cannot access and override methods on the derived classes when
        // explicit NEW INSTANCE declarations are made, so here each type explicitly has
        // an associated Extract method. All of these methods are identical against the base
        // classes, so there will be redundant code. 

        public static CivAlignmentEntity Extract(this AlignmentLine obj, ExportParameters parameters)
        {
            // Returns a CivAlignmentEntityLine. With IncludeAlignmentEntityData off, it holds only
            // what the collection Extract sets afterwards: id, constraint, neighbours, stations,
            // length and end points. Each property read has its own try, so one failing property
            // does not stop the rest.
            var civObj = new CivAlignmentEntityLine();

            if (AppGlobals.IncludeAlignmentEntityData)
            {
                try
                {
                    civObj.Constraint2 = obj.Constraint2.Civilize();
                }
                catch { }
                try
                {
                    civObj.Direction = obj.Direction;
                }
                catch { }
                try
                {
                    // The curve group indices are assigned directly here, while the lone-spiral
                    // path in Extract(AlignmentSCS) parses the same kind of index from a string on
                    // its SpiralIn component.
                    civObj.CurveGroupIndex = obj.CurveGroupIndex;
                }
                catch { }
                try
                {
                    civObj.CurveGroupSubEntityIndex = obj.CurveGroupSubEntityIndex;
                }
                catch { }
                try
                {
                    civObj.MidPoint = new Vec2D(obj.MidPoint.X, obj.MidPoint.Y);
                }
                catch { }
                try
                {
                    civObj.PassThroughPoint1 = new Vec2D(obj.PassThroughPoint1.X, obj.PassThroughPoint1.Y);
                }
                catch { }
                try
                {
                    civObj.PassThroughPoint2 = new Vec2D(obj.PassThroughPoint2.X, obj.PassThroughPoint2.Y);
                }
                catch { }
            }

            return civObj;
        }

        public static CivAlignmentEntity Extract(this AlignmentArc obj, ExportParameters parameters)
        {
            // Follows the same pattern as the line converter: a CivAlignmentEntityArc that
            // receives arc geometry only when entity data is included, with every read guarded
            // separately so unreadable values stay at their defaults.
            var civObj = new CivAlignmentEntityArc();

            if (AppGlobals.IncludeAlignmentEntityData)
            {
                try
                {
                    civObj.Constraint2 = obj.Constraint2.Civilize();
                }
                catch { }
                try
                {
                    civObj.CurveGroupIndex = obj.CurveGroupIndex;
                }
                catch { }
                try
                {
                    civObj.CurveGroupSubEntityIndex = obj.CurveGroupSubEntityIndex;
                }
                catch { }
                try
                {
                    civObj.ReverseCurve = obj.ReverseCurve;
                }
                catch { }
                try
                {
                    civObj.DirectionAtPoint1 = obj.DirectionAtPoint1;
                }
                catch { }
                try
                {
                    civObj.DirectionAtPoint2 = obj.DirectionAtPoint2;
                }
                catch { }
                try
                {
                    civObj.PassThroughPoint1 = new Vec2D(obj.PassThroughPoint1.X, obj.PassThroughPoint1.Y);
                }
                catch { }
                try
                {
                    civObj.PassThroughPoint2 = new Vec2D(obj.PassThroughPoint2.X, obj.PassThroughPoint2.Y);
                }
                catch { }
                try
                {
                    civObj.PassThroughPoint3 = new Vec2D(obj.PassThroughPoint3.X, obj.PassThroughPoint3.Y);
                }
                catch { }
                try
                {
                    civObj.PIStation = obj.PIStation;
                }
                catch { }
                try
                {
                    civObj.ClockWise = obj.Clockwise;
                }
                catch { }
                try
                {
                    civObj.GreaterThan180 = obj.GreaterThan180;
                }
                catch { }
                try
                {
                    civObj.ChordDirection = obj.ChordDirection;
                }
                catch { }
                try
                {
                    civObj.ChordLength = obj.ChordLength;
                }
                catch { }
                try
                {
                    civObj.DeflectedAngle = obj.DeflectedAngle;
                }
                catch { }
                try
                {
                    civObj.Delta = obj.Delta;
                }
                catch { }
                try
                {
                    civObj.MidOrdinate = obj.MidOrdinate;
                }
                catch { }
                try
                {
                    civObj.MinimumRadius = obj.MinimumRadius;
                }
                catch { }
                try
                {
                    civObj.Radius = obj.Radius;
                }
                catch { }
                try
                {
                    civObj.ExternalSecant = obj.ExternalSecant;
                }
                catch { }
                try
                {
                    civObj.ExternalTangent = obj.ExternalTangent;
                }
                catch { }
                try
                {
                    civObj.StartDirection = obj.StartDirection;
                }
                catch { }
                try
                {
                    civObj.EndDirection = obj.EndDirection;
                }
                catch { }
                try
                {
                    civObj.CenterPoint = new Vec2D(obj.CenterPoint.X, obj.CenterPoint.Y);
                }
                catch { }
            }
            return civObj;
        }

        public static CivAlignmentEntity Extract(this AlignmentSpiral obj, ExportParameters parameters)
        {
            // Returns a CivAlignmentEntitySpiral. When entity data is included, it is filled with
            // spiral parameters, tangents, radii, totals, SPI data, and the converted curve type,
            // direction and definition enums, each in its own guard.
            var civObj = new CivAlignmentEntitySpiral();

            if (AppGlobals.IncludeAlignmentEntityData)
            {
                try
                {
                    civObj.Constraint2 = obj.Constraint2.Civilize();
                }
                catch { }
                try
                {
                    civObj.CurveGroupIndex = obj.CurveGroupIndex;
                }
                catch { }
                try
                {
                    civObj.CurveGroupSubEntityIndex = obj.CurveGroupSubEntityIndex;
                }
                catch { }
                try
                {
                    civObj.Compound = obj.Compound;
                }
                catch { }
                try
                {
                    civObj.AValue = obj.A;
                }
                catch { }
                try
                {
                    civObj.KValue = obj.K;
                }
                catch { }
                try
                {
                    civObj.PValue = obj.P;
                }
                catch { }
                try
                {
                    civObj.ShortTangent = obj.ShortTangent;
                }
                catch { }
                try
                {
                    civObj.LongTangent = obj.LongTangent;
                }
                catch { }
                try
                {
                    civObj.RadiusIn = obj.RadiusIn;
                }
                catch { }
                try
                {
                    civObj.RadiusOut = obj.RadiusOut;
                }
                catch { }
                try
                {
                    civObj.StartDirection = obj.StartDirection;
                }
                catch { }
                try
                {
                    civObj.EndDirection = obj.EndDirection;
                }
                catch { }
                try
                {
                    civObj.TotalX = obj.TotalX;
                }
                catch { }
                try
                {
                    civObj.TotalY = obj.TotalY;
                }
                catch { }
                try
                {
                    civObj.Delta = obj.Delta;
                }
                catch { }
                try
                {
                    civObj.MinimumTransitionLength = obj.MinimumTransitionLength;
                }
                catch { }
                try
                {
                    civObj.SPIAngle = obj.SPIAngle;
                }
                catch { }
                try
                {
                    civObj.SPIStation = obj.SPIStation;
                }
                catch { }
                try
                {
                    civObj.SPIAngle = obj.SPIAngle;
                }
                catch { }
                try
                {
                    civObj.SPIAngle = obj.SPIAngle;
                }
                catch { }
                try
                {
                    civObj.RadialPoint = new Vec2D(obj.RadialPoint.X, obj.RadialPoint.Y);
                }
                catch { }
                try
                {
                    civObj.SPIPoint = new Vec2D(obj.SPIPoint.X, obj.SPIPoint.Y);
                }
                catch { }
                try
                {
                    civObj.CurveType = obj.CurveType.Civilize();
                }
                catch { }
                try
                {
                    civObj.Direction = obj.Direction.Civilize();
                }
                catch { }
                try
                {
                    civObj.SpiralDefinition = obj.SpiralDefinition.Civilize();
                }
                catch { }
            }
            return civObj;
        }

        /// <summary>
        /// Converts an AlignmentSCS according to its EntityType, with each case building a
        /// different Civ entity class. It returns null for other values; Create only calls it with
        /// the five values handled here.
        /// </summary>
        public static CivAlignmentEntity Extract(this AlignmentSCS obj, ExportParameters parameters)
        {
            switch (obj.EntityType)
            {
                case AlignmentEntityType.Spiral:
                    {
                        // A lone Spiral is stored as a plain CivAlignmentEntitySpiral whose values
                        // all come from SpiralIn, and its Constraint2 goes to Constraint2SCS
                        // rather than Constraint2.
                        var civObj = new CivAlignmentEntitySpiral();
                        if (AppGlobals.IncludeAlignmentEntityData)
                        {
                            try
                            {
                                civObj.Constraint2SCS = obj.Constraint2.Civilize();
                            }
                            catch { }
                            try
                            {
                                // The SpiralIn indices are strings and are parsed; a non-numeric
                                // value leaves the field at its default.
                                civObj.CurveGroupIndex = int.Parse(obj.SpiralIn.CurveGroupIndex);
                            }
                            catch { }
                            try
                            {
                                civObj.CurveGroupSubEntityIndex = int.Parse(obj.SpiralIn.CurveGroupSubEntityIndex);
                            }
                            catch { }
                            try
                            {
                                civObj.Compound = obj.SpiralIn.Compound;
                            }
                            catch { }
                            try
                            {
                                civObj.AValue = obj.SpiralIn.A;
                            }
                            catch { }
                            try
                            {
                                civObj.KValue = obj.SpiralIn.K;
                            }
                            catch { }
                            try
                            {
                                civObj.PValue = obj.SpiralIn.P;
                            }
                            catch { }
                            try
                            {
                                civObj.ShortTangent = obj.SpiralIn.ShortTangent;
                            }
                            catch { }
                            try
                            {
                                civObj.LongTangent = obj.SpiralIn.LongTangent;
                            }
                            catch { }
                            try
                            {
                                civObj.RadiusIn = obj.SpiralIn.RadiusIn;
                            }
                            catch { }
                            try
                            {
                                civObj.RadiusOut = obj.SpiralIn.RadiusOut;
                            }
                            catch { }
                            try
                            {
                                civObj.StartDirection = obj.SpiralIn.StartDirection;
                            }
                            catch { }
                            try
                            {
                                civObj.EndDirection = obj.SpiralIn.EndDirection;
                            }
                            catch { } 
                            try 
                            { 
                                civObj.TotalX = obj.SpiralIn.TotalX; 
                            }
                            catch { }
                            try
                            {
                                civObj.TotalY = obj.SpiralIn.TotalY;
                            }
                            catch { }
                            try
                            {
                                civObj.Delta = obj.SpiralIn.Delta;
                            }
                            catch { }
                            try
                            {
                                civObj.MinimumTransitionLength = obj.SpiralIn.MinimumTransitionLength;
                            }
                            catch { }
                            try
                            {
                                civObj.SPIAngle = obj.SpiralIn.SPIAngle;
                            }
                            catch { }
                            try
                            {
                                civObj.SPIStation = obj.SpiralIn.SPIStation;
                            }
                            catch { }
                            try
                            {
                                civObj.SPIAngle = obj.SpiralIn.SPIAngle;
                            }
                            catch { }
                            try
                            {
                                civObj.SPIAngle = obj.SpiralIn.SPIAngle;
                            }
                            catch { }
                            try
                            {
                                civObj.RadialPoint = new Vec2D(obj.SpiralIn.RadialPoint.X, obj.SpiralIn.RadialPoint.Y);
                            }
                            catch { }
                            try
                            {
                                civObj.SPIPoint = new Vec2D(obj.SpiralIn.SPIPoint.X, obj.SpiralIn.SPIPoint.Y);
                            }
                            catch { }
                            try
                            {
                                civObj.CurveType = obj.SpiralIn.CurveType.Civilize();
                            }
                            catch { }
                            try
                            {
                                civObj.Direction = obj.SpiralIn.Direction.Civilize();
                            }
                            catch { }
                            try
                            {
                                civObj.SpiralDefinition = obj.SpiralIn.SpiralDefinition.Civilize();
                            }
                            catch { }
                        }
                        return civObj;
                    }
                case AlignmentEntityType.CurveSpiral:
                    {
                        // For a curve followed by a spiral, the Arc and SpiralOut components are
                        // filled through the sub-entity Extract overloads. Those overloads read
                        // fields only when IncludeAlignmentSubEntityData is also on, so component
                        // details need both flags.
                        var civObj = new CivAlignmentEntityCS();
                        if (AppGlobals.IncludeAlignmentEntityData)
                        {
                            try
                            {
                                civObj.Constraint2 = obj.Constraint2.Civilize();
                            }
                            catch { }

                            // These calls are not wrapped in a try, because each component Extract
                            // guards its own property reads.
                            obj.Arc.Extract(civObj.Arc, civObj, parameters);
                            obj.SpiralOut.Extract(civObj.SpiralOut, civObj, parameters);
                        }
                        return civObj;
                    }
                case AlignmentEntityType.SpiralCurve:
                    {
                        // For a spiral followed by a curve, SpiralIn and Arc are used; the writes
                        // land in the component objects the new Civ entity exposes.
                        var civObj = new CivAlignmentEntitySC();
                        if (AppGlobals.IncludeAlignmentEntityData)
                        {
                            try
                            {
                                civObj.Constraint2 = obj.Constraint2.Civilize();
                            }
                            catch { }

                            obj.Arc.Extract(civObj.Arc, civObj, parameters);
                            obj.SpiralIn.Extract(civObj.SpiralIn, civObj, parameters);
                        }
                        return civObj;
                    }
                case AlignmentEntityType.SpiralCurveSpiral:
                    {
                        var civObj = new CivAlignmentEntitySCS();
                        // For a full spiral-curve-spiral, the entering spiral, the arc and the
                        // leaving spiral each go to the matching component.
                        if (AppGlobals.IncludeAlignmentEntityData)
                        {
                            try
                            {
                                civObj.Constraint2 = obj.Constraint2.Civilize();
                            }
                            catch { }

                            obj.Arc.Extract(civObj.Arc, civObj, parameters);
                            obj.SpiralIn.Extract(civObj.SpiralIn, civObj, parameters);
                            obj.SpiralOut.Extract(civObj.SpiralOut, civObj, parameters);
                        }
                        return civObj;
                    }
                case AlignmentEntityType.SpiralSpiral:
                    {
                        // A SpiralSpiral coming from an SCS object stores its constraint in
                        // Constraint2SCS, while the STS converter below fills Constraint2STS for
                        // the same entity type.
                        var civObj = new CivAlignmentEntitySS();
                        if (AppGlobals.IncludeAlignmentEntityData)
                        {
                            try
                            {
                                civObj.Constraint2SCS = obj.Constraint2.Civilize();
                            }
                            catch { }

                            obj.SpiralIn.Extract(civObj.SpiralIn, civObj, parameters);
                            obj.SpiralOut.Extract(civObj.SpiralOut, civObj, parameters);
                        }
                        return civObj;
                    }

                default:
                    return null;
            }
        }

        /// <summary>
        /// Works like the SCS converter, but for tangent-and-spiral combinations. LineSpiral pairs
        /// the tangent with SpiralOut, SpiralLine pairs it with SpiralIn, SpiralLineSpiral uses all
        /// three, and SpiralSpiral drops the tangent. It returns null for any other EntityType.
        /// </summary>
        public static CivAlignmentEntity Extract(this AlignmentSTS obj, ExportParameters parameters)
        {
            switch (obj.EntityType)
            {
                case AlignmentEntityType.LineSpiral:
                    {
                        var civObj = new CivAlignmentEntityTS();
                        if (AppGlobals.IncludeAlignmentEntityData)
                        {
                            try
                            {
                                civObj.Constraint2 = obj.Constraint2.Civilize();
                            }
                            catch { }

                            obj.Tangent.Extract(civObj.Tangent, civObj, parameters);
                            obj.SpiralOut.Extract(civObj.SpiralOut, civObj, parameters);
                        }
                        return civObj;
                    }
                case AlignmentEntityType.SpiralLine:
                    {
                        var civObj = new CivAlignmentEntityST();
                        if (AppGlobals.IncludeAlignmentEntityData)
                        {
                            try
                            {
                                civObj.Constraint2 = obj.Constraint2.Civilize();
                            }
                            catch { }

                            obj.Tangent.Extract(civObj.Tangent, civObj, parameters);
                            obj.SpiralIn.Extract(civObj.SpiralIn, civObj, parameters);
                        }
                        return civObj;
                    }
                case AlignmentEntityType.SpiralLineSpiral:
                    {
                        var civObj = new CivAlignmentEntitySTS();
                        if (AppGlobals.IncludeAlignmentEntityData)
                        {
                            try
                            {
                                civObj.Constraint2 = obj.Constraint2.Civilize();
                            }
                            catch { }

                            obj.Tangent.Extract(civObj.Tangent, civObj, parameters);
                            obj.SpiralIn.Extract(civObj.SpiralIn, civObj, parameters);
                            obj.SpiralOut.Extract(civObj.SpiralOut, civObj, parameters);
                        }
                        return civObj;
                    }
                case AlignmentEntityType.SpiralSpiral:
                    {
                        var civObj = new CivAlignmentEntitySS();
                        if (AppGlobals.IncludeAlignmentEntityData)
                        {
                            try
                            {
                                civObj.Constraint2STS = obj.Constraint2.Civilize();
                            }
                            catch { }

                            obj.SpiralIn.Extract(civObj.SpiralIn, civObj, parameters);
                            obj.SpiralOut.Extract(civObj.SpiralOut, civObj, parameters);
                        }
                        return civObj;
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Handles entities made of two or four spirals around one arc. SpiralSpiralCurve fills
        /// Spiral1 and Spiral2, the five-part form fills Spiral1 to Spiral4, and CurveSpiralSpiral
        /// maps Spiral1 to SpiralIn and Spiral2 to SpiralOut on a CivAlignmentEntityCSS.
        /// </summary>
        public static CivAlignmentEntity Extract(this AlignmentSSCSS obj, ExportParameters parameters)
        {
            switch (obj.EntityType)
            {
                case AlignmentEntityType.SpiralSpiralCurve:
                    {
                        var civObj = new CivAlignmentEntitySSC();
                        if (AppGlobals.IncludeAlignmentEntityData)
                        {
                            try
                            {
                                civObj.Constraint2 = obj.Constraint2.Civilize();
                            }
                            catch { }

                            obj.Arc.Extract(civObj.Arc, civObj, parameters);
                            obj.Spiral1.Extract(civObj.Spiral1, civObj, parameters);
                            obj.Spiral2.Extract(civObj.Spiral2, civObj, parameters);
                        }
                        return civObj;
                    }
                case AlignmentEntityType.SpiralSpiralCurveSpiralSpiral:
                    {
                        var civObj = new CivAlignmentEntitySSCSS();
                        if (AppGlobals.IncludeAlignmentEntityData)
                        {
                            try
                            {
                                civObj.Constraint2 = obj.Constraint2.Civilize();
                            }
                            catch { }

                            obj.Arc.Extract(civObj.Arc, civObj, parameters);
                            obj.Spiral1.Extract(civObj.Spiral1, civObj, parameters);
                            obj.Spiral2.Extract(civObj.Spiral2, civObj, parameters);
                            obj.Spiral3.Extract(civObj.Spiral3, civObj, parameters);
                            obj.Spiral4.Extract(civObj.Spiral4, civObj, parameters);
                        }
                        return civObj;
                    }
                case AlignmentEntityType.CurveSpiralSpiral:
                    {
                        var civObj = new CivAlignmentEntityCSS();
                        if (AppGlobals.IncludeAlignmentEntityData)
                        {
                            try
                            {
                                civObj.Constraint2 = obj.Constraint2.Civilize();
                            }
                            catch { }

                            obj.Arc.Extract(civObj.Arc, civObj, parameters);
                            obj.Spiral1.Extract(civObj.SpiralIn, civObj, parameters);
                            obj.Spiral2.Extract(civObj.SpiralOut, civObj, parameters);
                        }
                        return civObj;
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Fills both arcs and the three spirals when entity data is included; unlike the other
        /// compound converters, it reads no Constraint2.
        /// </summary>
        public static CivAlignmentEntity Extract(this AlignmentSCSCS obj, ExportParameters parameters)
        {
            var civObj = new CivAlignmentEntitySCSCS();
            if (AppGlobals.IncludeAlignmentEntityData)
            {
                obj.Arc1.Extract(civObj.Arc1, civObj, parameters);
                obj.Arc2.Extract(civObj.Arc2, civObj, parameters);
                obj.Spiral1.Extract(civObj.Spiral1, civObj, parameters);
                obj.Spiral2.Extract(civObj.Spiral2, civObj, parameters);
                obj.Spiral3.Extract(civObj.Spiral3, civObj, parameters);
            }
            return civObj;
        }

        /// <summary>
        /// Fills six components, two arcs and four spirals, plus Constraint2, all gated by
        /// IncludeAlignmentEntityData.
        /// </summary>
        public static CivAlignmentEntity Extract(this AlignmentSCSSCS obj, ExportParameters parameters)
        {
            var civObj = new CivAlignmentEntitySCSSCS();
            if (AppGlobals.IncludeAlignmentEntityData)
            {
                try
                {
                    civObj.Constraint2 = obj.Constraint2.Civilize();
                }
                catch { }

                obj.Arc1.Extract(civObj.Arc1, civObj, parameters);
                obj.Arc2.Extract(civObj.Arc2, civObj, parameters);
                obj.Spiral1.Extract(civObj.Spiral1, civObj, parameters);
                obj.Spiral2.Extract(civObj.Spiral2, civObj, parameters);
                obj.Spiral3.Extract(civObj.Spiral3, civObj, parameters);
                obj.Spiral4.Extract(civObj.Spiral4, civObj, parameters);
            }
            return civObj;
        }

        /// <summary>
        /// Only Constraint2 is read here. The collection Extract still gathers this entity's
        /// sub-entities through its own SubEntityCount loop.
        /// </summary>
        public static CivAlignmentEntity Extract(this AlignmentMultipleSegments obj, ExportParameters parameters)
        {
            var civObj = new CivAlignmentEntityMultipleSegments();
            if (AppGlobals.IncludeAlignmentEntityData)
            {
                try
                {
                    civObj.Constraint2 = obj.Constraint2.Civilize();
                }
                catch { }
            }
            return civObj;
        }

        /// <summary>
        /// For curve, tangent, curve: both arcs and the tangent go to their matching components,
        /// each through its sub-entity overload.
        /// </summary>
        public static CivAlignmentEntity Extract(this AlignmentCTC obj, ExportParameters parameters)
        {
            var civObj = new CivAlignmentEntityCTC();
            if (AppGlobals.IncludeAlignmentEntityData)
            {
                try
                {
                    civObj.Constraint2 = obj.Constraint2.Civilize();
                }
                catch { }

                obj.Arc1.Extract(civObj.Arc1, civObj, parameters);
                obj.Arc2.Extract(civObj.Arc2, civObj, parameters);
                obj.Tangent.Extract(civObj.Tangent, civObj, parameters);
            }
            return civObj;
        }

        /// <summary>
        /// A reverse curve's two arcs are filled through the arc sub-entity overload, plus
        /// Constraint2.
        /// </summary>
        public static CivAlignmentEntity Extract(this AlignmentCRC obj, ExportParameters parameters)
        {
            var civObj = new CivAlignmentEntityCRC();
            if (AppGlobals.IncludeAlignmentEntityData)
            {
                try
                {
                    civObj.Constraint2 = obj.Constraint2.Civilize();
                }
                catch { }

                obj.Arc1.Extract(civObj.Arc1, civObj, parameters);
                obj.Arc2.Extract(civObj.Arc2, civObj, parameters);
            }
            return civObj;
        }

        /// <summary>
        /// Three arcs are filled through the arc sub-entity overload, plus Constraint2.
        /// </summary>
        public static CivAlignmentEntity Extract(this AlignmentCCRC obj, ExportParameters parameters)
        {
            var civObj = new CivAlignmentEntityCCRC();
            if (AppGlobals.IncludeAlignmentEntityData)
            {
                try
                {
                    civObj.Constraint2 = obj.Constraint2.Civilize();
                }
                catch { }

                obj.Arc1.Extract(civObj.Arc1, civObj, parameters);
                obj.Arc2.Extract(civObj.Arc2, civObj, parameters);
                obj.Arc3.Extract(civObj.Arc3, civObj, parameters);
            }
            return civObj;
        }

        /// <summary>
        /// Copies the arc geometry of one sub-entity into civObj when IncludeAlignmentSubEntityData
        /// is on, and always returns true. The collection Extract calls it only for non-zero-length
        /// arcs, and compound converters call it for their arc components. Each field has its own
        /// guard, so values the API cannot give stay at their defaults.
        /// </summary>
        public static bool Extract(this AlignmentSubEntityArc obj, CivAlignmentSubEntityArc civObj, CivAlignmentEntity civEntity, ExportParameters parameters)
        {
            if (AppGlobals.IncludeAlignmentSubEntityData)
            {
                try
                {
                    civObj.ReverseCurve = obj.ReverseCurve;
                }
                catch { }
                try
                {
                    civObj.DirectionAtPoint1 = obj.DirectionAtPoint1;
                }
                catch { }
                try
                {
                    civObj.DirectionAtPoint2 = obj.DirectionAtPoint2;
                }
                catch { }
                try
                {
                    civObj.PassThroughPoint1 = new Vec2D(obj.PassThroughPoint1.X, obj.PassThroughPoint1.Y);
                }
                catch { }
                try
                {
                    civObj.PassThroughPoint2 = new Vec2D(obj.PassThroughPoint2.X, obj.PassThroughPoint2.Y);
                }
                catch { }
                try
                {
                    civObj.ClockWise = obj.Clockwise;
                }
                catch { }
                try
                {
                    civObj.GreaterThan180 = obj.GreaterThan180;
                }
                catch { }
                try
                {
                    civObj.ChordDirection = obj.ChordDirection;
                }
                catch { }
                try
                {
                    civObj.ChordLength = obj.ChordLength;
                }
                catch { }
                try
                {
                    civObj.DeflectedAngle = obj.DeflectedAngle;
                }
                catch { }
                try
                {
                    civObj.Delta = obj.Delta;
                }
                catch { }
                try
                {
                    civObj.MidOrdinate = obj.MidOrdinate;
                }
                catch { }
                try
                {
                    civObj.MinimumRadius = obj.MinimumRadius;
                }
                catch { }
                try
                {
                    civObj.Radius = obj.Radius;
                }
                catch { }
                try
                {
                    civObj.ExternalSecant = obj.ExternalSecant;
                }
                catch { }
                try
                {
                    civObj.ExternalTangent = obj.ExternalTangent;
                }
                catch { }
                try
                {
                    civObj.StartDirection = obj.StartDirection;
                }
                catch { }
                try
                {
                    civObj.EndDirection = obj.EndDirection;
                }
                catch { }
                try
                {
                    civObj.CenterPoint = new Vec2D(obj.CenterPoint.X, obj.CenterPoint.Y);
                }
                catch { }
                try
                {
                    // PIPoint is read for arc sub-entities, whereas the whole-arc converter
                    // records PIStation instead.
                    civObj.PIPoint = new Vec2D(obj.PIPoint.X, obj.PIPoint.Y);
                }
                catch { }
            }
            return true;
        }

        /// <summary>
        /// Copies the direction, midpoint and two pass-through points under the sub-entity flag,
        /// each guarded, and always returns true.
        /// </summary>
        public static bool Extract(this AlignmentSubEntityLine obj, CivAlignmentSubEntityLine civObj, CivAlignmentEntity civEntity, ExportParameters parameters)
        {
            if (AppGlobals.IncludeAlignmentSubEntityData)
            {
                try
                {
                    civObj.Direction = obj.Direction;
                }
                catch { }
                try
                {
                    civObj.MidPoint = new Vec2D(obj.MidPoint.X, obj.MidPoint.Y);
                }
                catch { }
                try
                {
                    civObj.PassThroughPoint1 = new Vec2D(obj.PassThroughPoint1.X, obj.PassThroughPoint1.Y);
                }
                catch { }
                try
                {
                    civObj.PassThroughPoint2 = new Vec2D(obj.PassThroughPoint2.X, obj.PassThroughPoint2.Y);
                }
                catch { }
            }
            return true;
        }

        /// <summary>
        /// Copies the same spiral values as Extract(AlignmentSpiral), without Constraint2 or the
        /// curve group indices; it is gated by the sub-entity flag and always returns true.
        /// </summary>
        public static bool Extract(this AlignmentSubEntitySpiral obj, CivAlignmentSubEntitySpiral civObj, CivAlignmentEntity civEntity, ExportParameters parameters)
        {
            if (AppGlobals.IncludeAlignmentSubEntityData)
            {
                try
                {
                    civObj.Compound = obj.Compound;
                }
                catch { }
                try
                {
                    civObj.AValue = obj.A;
                }
                catch { }
                try
                {
                    civObj.KValue = obj.K;
                }
                catch { }
                try
                {
                    civObj.PValue = obj.P;
                }
                catch { }
                try
                {
                    civObj.ShortTangent = obj.ShortTangent;
                }
                catch { }
                try
                {
                    civObj.LongTangent = obj.LongTangent;
                }
                catch { }
                try
                {
                    civObj.RadiusIn = obj.RadiusIn;
                }
                catch { }
                try
                {
                    civObj.RadiusOut = obj.RadiusOut;
                }
                catch { }
                try
                {
                    civObj.StartDirection = obj.StartDirection;
                }
                catch { }
                try
                {
                    civObj.EndDirection = obj.EndDirection;
                }
                catch { }
                try
                {
                    civObj.TotalX = obj.TotalX;
                }
                catch { }
                try
                {
                    civObj.TotalY = obj.TotalY;
                }
                catch { }
                try
                {
                    civObj.Delta = obj.Delta;
                }
                catch { }
                try
                {
                    civObj.MinimumTransitionLength = obj.MinimumTransitionLength;
                }
                catch { }
                try
                {
                    civObj.SPIAngle = obj.SPIAngle;
                }
                catch { }
                try
                {
                    civObj.SPIStation = obj.SPIStation;
                }
                catch { }
                try
                {
                    civObj.RadialPoint = new Vec2D(obj.RadialPoint.X, obj.RadialPoint.Y);
                }
                catch { }
                try
                {
                    civObj.SPIPoint = new Vec2D(obj.SPIPoint.X, obj.SPIPoint.Y);
                }
                catch { }
                try
                {
                    civObj.CurveType = obj.CurveType.Civilize();
                }
                catch { }
                try
                {
                    civObj.Direction = obj.Direction.Civilize();
                }
                catch { }
                try
                {
                    civObj.SpiralDefinition = obj.SpiralDefinition.Civilize();
                }
                catch { }
            }
            return true;
        }

        /// <summary>
        /// Converts a profile of an already extracted alignment into a CivProfile with PVIs,
        /// entities and station samples. civAlignment must already hold its StationSamples: they
        /// seed this profile's samples, and First() and Last() below throw
        /// InvalidOperationException on an empty list. The Alignment is passed separately because
        /// sample coordinates and bearings are computed from it.
        /// </summary>
        public static CivProfile Extract(this Profile obj, Alignment alignment, CivAlignment civAlignment, int index, ExportParameters parameters)
        {
            var civObj = new CivProfile();

            civObj.Head.Name = obj.Name;
            civObj.Head.DisplayName = obj.DisplayName;
            civObj.Head.Description = obj.Description;
            civObj.Head.LayerName = obj.Layer;
            civObj.Head.UniqueHandle = obj.Handle.Value.ToString();
            // Like the alignment's Key, this is a new GUID on every call.
            civObj.Key = Guid.NewGuid().ToString();
            civObj.Index = index;
            civObj.Parent = civAlignment;
            civObj.Parameters = parameters;
            civObj.AlignmentHandle = obj.AlignmentId.Handle.Value;
            // The station range copied here is what CreateStationSample tests before adding
            // profile elevation and grade to a sample.
            civObj.MinElevation = obj.ElevationMin;
            civObj.MaxElevation = obj.ElevationMax;
            civObj.StartingStation = obj.StartingStation;
            civObj.EndingStation = obj.EndingStation;
            civObj.Length = obj.Length;
            civObj.Offset = obj.Offset;
            civObj.IsEditable = obj.IsEditable;
            civObj.PlineGen = obj.Plinegen;
            civObj.StyleName = obj.StyleName;
            civObj.ProfileType = obj.ProfileType.Civilize();
            civObj.UpdateMode = obj.UpdateMode.Civilize();
            civObj.DesignSpeedBased = obj.DesignSpeedBased;
            civObj.UseDesignCriteriaFile = obj.UseDesignCriteriaFile;
            civObj.UseDesignCheckSet = obj.UseDesignCheckSet;
            // The check-set handle and name are read only when the profile uses a design check
            // set; otherwise they keep their defaults.
            if (civObj.UseDesignCheckSet)
            {
                civObj.DesignCheckSetHandle = obj.DesignCheckSetId.Handle.Value;
                civObj.DesignCheckSetName = obj.DesignCheckSetName;
            }

            // Add PVIs
            if (AppGlobals.IncludeProfilePVIData)
            {
                // Each PVI is added to the list before its fields are set; it is the same object,
                // so the values show up in PVIs. Type, station and elevation are read unguarded,
                // while neighbour ids, grades and sight distances each keep their default if the
                // read throws.
                foreach (var profilePvi in obj.PVIs)
                {
                    var civPvi = new CivProfilePVI();
                    civObj.PVIs.Add(civPvi);
                    civPvi.PVIType = profilePvi.PVIType.Civilize();
                    civPvi.Station = profilePvi.Station;
                    civPvi.Elevation = profilePvi.Elevation;
                    // A PVI without a vertical curve leaves VerticalCurveEntityId at its default.
                    if (profilePvi.VerticalCurve != null)
                    {
                        civPvi.VerticalCurveEntityId = (long)profilePvi.VerticalCurve.EntityId;
                    }

                    try
                    {
                        civPvi.EntityBefore = (long)profilePvi.EntityBefore;
                    }
                    catch { }
                    try
                    {
                        civPvi.EntityAfter = (long)profilePvi.EntityAfter;
                    }
                    catch { }
                    try
                    {
                        civPvi.GradeIn = profilePvi.GradeIn;
                    }
                    catch { }
                    try
                    {
                        civPvi.GradeOut = profilePvi.GradeOut;
                    }
                    catch { }
                    try
                    {
                        civPvi.HeadlightSightDistance = profilePvi.HeadlightSightDistance;
                    }
                    catch { }
                    try
                    {
                        civPvi.PassingSightDistance = profilePvi.PassingSightDistance;
                    }
                    catch { }
                    try
                    {
                        civPvi.StoppingSightDistance = profilePvi.StoppingSightDistance;
                    }
                    catch { }
                }
            }

            // Add profile entities
            Extract(obj.Entities, civObj, parameters);

            // Setup civilized station samples for the Profile
            var civSampleDict = new Dictionary<double, CivAlignmentStationSample>();
            // The first samples go at each profile entity's start and end station. Whatever
            // GetSampleAtStation returns is passed as the base, so a matching alignment sample's
            // fields carry over. A null base starts a new sample that takes its sub-entity type
            // from the following alignment sample. Stations outside the alignment range give null
            // and are dropped.
            foreach (var civEntity in civObj.Entities)
            {
                double station = civEntity.StartStation;
                if (!civSampleDict.ContainsKey(station))
                {
                    var civSample = CreateStationSample(alignment, civAlignment, obj, civObj, station, 0.0, 0.0,
                        civAlignment.GetSampleAtStation(station), parameters);
                    if (civSample != null)
                    {
                        civSampleDict.Add(station, civSample);
                    }
                }

                station = civEntity.EndStation;
                if (!civSampleDict.ContainsKey(station))
                {
                    var civSample = CreateStationSample(alignment, civAlignment, obj, civObj, station, 0.0, 0.0,
                        civAlignment.GetSampleAtStation(station), parameters);
                    if (civSample != null)
                    {
                        civSampleDict.Add(station, civSample);
                    }
                }
            }

            // Next, every alignment sample not already covered is copied and given profile
            // elevation and grade, so the profile's samples include the alignment's breaks and
            // interval stations. Profile breaks were added first, so at a shared station such as
            // 100 the profile-break sample is the one kept.
            foreach (var alignmentSample in civAlignment.StationSamples)
            {
                double station = alignmentSample.Station;
                if (!civSampleDict.ContainsKey(station))
                {
                    var civSample = CreateStationSample(alignment, civAlignment, obj, civObj, station, 0.0, 0.0,
                        alignmentSample, parameters);
                    if (civSample != null)
                    {
                        civSampleDict.Add(station, civSample);
                    }
                }
            }

            // Sort the station samples and add them to the Profile
            var sortedStations = new double[civSampleDict.Count];
            // Keys are copied and sorted ascending, as in Extract(Alignment), because dictionary
            // order is not station order.
            int count = 0;
            foreach (var pair in civSampleDict)
            {
                sortedStations[count] = pair.Key;
                count++;
            }

            Array.Sort(sortedStations);
            foreach (double station in sortedStations)
            {
                civObj.StationSamples.Add(civSampleDict[station]);
            }

            // Check the alignment and profile are the same length
            if (civObj.StartingStation < civAlignment.StationSamples.First().Station)
            {
                civObj.StationSamples.First().IsProfileEntityStartOrEnd = true;
            }

            if (civObj.EndingStation > civAlignment.StationSamples.Last().Station)
            {
                civObj.StationSamples.Last().IsProfileEntityStartOrEnd = true;
            }

            return civObj;
        }
        /// <summary>
        /// Converts each non-null profile entity into the matching CivProfileEntity subclass and
        /// appends it to civObj.Entities in collection order; always returns true. An entity whose
        /// class does not fit its EntityType is still appended, with ExtractionFailed set, and
        /// unknown types become a plain CivProfileEntity.
        /// </summary>
        public static bool Extract(this ProfileEntityCollection obj, CivProfile civObj, ExportParameters parameters)
        {
            // Null entries are filtered lazily by Where, so the collection is walked once in its
            // own order.
            var profileEntities = obj.Where(entity => entity != null);
            foreach (var profileEntity in profileEntities)
            {
                CivProfileEntity civProfileEntity;

                switch (profileEntity.EntityType)
                {
                    case ProfileEntityType.Circular:
                        civProfileEntity = new CivProfileEntityCircular();
                        
                        var civCircularEntity = civProfileEntity as CivProfileEntityCircular;
                        var profileCircularEntity = profileEntity as ProfileCircular;
                        if (profileCircularEntity != null)
                        {
                            // CurveType is read outside the data flag and unguarded, so it is
                            // present even when detailed profile entity data is excluded.
                            civCircularEntity.CurveType = profileCircularEntity.CurveType.Civilize();

                            if (AppGlobals.IncludeProfileEntityData)
                            {
                                try
                                {
                                    civProfileEntity.MinimumKValueHSD = profileEntity.MinimumKValueHSD;
                                }
                                catch { }
                                try
                                {
                                    civProfileEntity.MinimumKValuePSD = profileEntity.MinimumKValuePSD;
                                }
                                catch { }
                                try
                                {
                                    civProfileEntity.MinimumKValueSSD = profileEntity.MinimumKValueSSD;
                                }
                                catch { }
                                try
                                {
                                    civCircularEntity.GradeChange = profileCircularEntity.GradeChange;
                                }
                                catch { }
                                try
                                {
                                    // This Radius is what ProvideStationSampleWithProfileDetails
                                    // copies into a sample's ProfileRadius. Without
                                    // IncludeProfileEntityData, samples on circular curves carry
                                    // the default radius.
                                    civCircularEntity.Radius = profileCircularEntity.Radius;
                                }
                                catch { }
                                try
                                {
                                    civCircularEntity.KValue = profileCircularEntity.K;
                                }
                                catch { }
                                try
                                {
                                    civCircularEntity.MValue = profileCircularEntity.M;
                                }
                                catch { }
                                try
                                {
                                    civCircularEntity.GradeIn = profileCircularEntity.GradeIn;
                                }
                                catch { }
                                try
                                {
                                    civCircularEntity.GradeOut = profileCircularEntity.GradeOut;
                                }
                                catch { }
                                try
                                {
                                    civCircularEntity.HighLowPointStation = profileCircularEntity.HighLowPointStation;
                                }
                                catch { }
                                try
                                {
                                    civCircularEntity.HighLowPointElevation = profileCircularEntity.HighLowPointElevation;
                                }
                                catch { }
                                try
                                {
                                    civCircularEntity.PVIStation = profileCircularEntity.PVIStation;
                                }
                                catch { }
                                try
                                {
                                    civCircularEntity.PVIElevation = profileCircularEntity.PVIElevation;
                                }
                                catch { }
                                try
                                {
                                    civCircularEntity.TangentOffsetAtPVI = profileCircularEntity.TangentOffsetAtPVI;
                                }
                                catch { }
                            }
                        }
                        else
                        {
                            // The cast failed: the entity is flagged rather than dropped and still
                            // gets the common fields below.
                            civCircularEntity.ExtractionFailed = true;
                        }
                        break;

                    case ProfileEntityType.Tangent:
                        // Tangents have no CurveType; their grade and two through points are read
                        // only with profile entity data.
                        civProfileEntity = new CivProfileEntityTangent();
                        
                        var civTangentEntity = civProfileEntity as CivProfileEntityTangent;
                        var profileTangentEntity = profileEntity as ProfileTangent;

                        if (profileTangentEntity != null)
                        {
                            if (AppGlobals.IncludeProfileEntityData)
                            {
                                try
                                {
                                    civTangentEntity.Grade = profileTangentEntity.Grade;
                                }
                                catch { }
                                try
                                {
                                    civTangentEntity.ThroughPoint1Station = profileTangentEntity.ThroughPoint1Station;
                                }
                                catch { }
                                try
                                {
                                    civTangentEntity.ThroughPoint2Station = profileTangentEntity.ThroughPoint2Station;
                                }
                                catch { }
                                try
                                {
                                    civTangentEntity.ThroughPoint1Elevation = profileTangentEntity.ThroughPoint1Elevation;
                                }
                                catch { }
                                try
                                {
                                    civTangentEntity.ThroughPoint2Elevation = profileTangentEntity.ThroughPoint2Elevation;
                                }
                                catch { }
                            }
                        }
                        else
                        {
                            civTangentEntity.ExtractionFailed = true;
                        }
                        break;

                    case ProfileEntityType.ParabolaAsymmetric:
                        // Asymmetric parabolas record K, two side lengths, grades, the high or low
                        // point and PVI data but no Radius, and
                        // ProvideStationSampleWithProfileDetails sets no radius for them.
                        civProfileEntity = new CivProfileEntityParabolaAsymmetric();

                        var civParabolaAsymmetricEntity = civProfileEntity as CivProfileEntityParabolaAsymmetric;
                        var profileParabolaAsymmetricEntity = profileEntity as ProfileParabolaAsymmetric;

                        if (profileParabolaAsymmetricEntity != null)
                        {
                            civParabolaAsymmetricEntity.CurveType =
                                profileParabolaAsymmetricEntity.CurveType.Civilize();

                            if (AppGlobals.IncludeProfileEntityData)
                            {
                                try
                                {
                                    civProfileEntity.MinimumKValueHSD = profileEntity.MinimumKValueHSD;
                                }
                                catch { }
                                try
                                {
                                    civProfileEntity.MinimumKValuePSD = profileEntity.MinimumKValuePSD;
                                }
                                catch { }
                                try
                                {
                                    civProfileEntity.MinimumKValueSSD = profileEntity.MinimumKValueSSD;
                                }
                                catch { }
                                try
                                {
                                    civParabolaAsymmetricEntity.KValue = profileParabolaAsymmetricEntity.K;
                                }
                                catch { }
                                try
                                {
                                    civParabolaAsymmetricEntity.AsymmetricLength1 =
                                        profileParabolaAsymmetricEntity.AsymmetricLength1;
                                }
                                catch { }
                                try
                                {
                                    civParabolaAsymmetricEntity.AsymmetricLength2 =
                                        profileParabolaAsymmetricEntity.AsymmetricLength2;
                                }
                                catch { }
                                try
                                {
                                    civParabolaAsymmetricEntity.GradeIn = profileParabolaAsymmetricEntity.GradeIn;
                                }
                                catch { }
                                try
                                {
                                    civParabolaAsymmetricEntity.GradeOut = profileParabolaAsymmetricEntity.GradeOut;
                                }
                                catch { }
                                try
                                {
                                    civParabolaAsymmetricEntity.GradeChange =
                                        profileParabolaAsymmetricEntity.GradeChange;
                                }
                                catch { }
                                try
                                {
                                    civParabolaAsymmetricEntity.HighLowPointStation =
                                        profileParabolaAsymmetricEntity.HighLowPointStation;
                                }
                                catch { }
                                try
                                {
                                    civParabolaAsymmetricEntity.HighLowPointElevation =
                                        profileParabolaAsymmetricEntity.HighLowPointElevation;
                                }
                                catch { }
                                try
                                {
                                    civParabolaAsymmetricEntity.PVIStation = profileParabolaAsymmetricEntity.PVIStation;
                                }
                                catch { }
                                try
                                {
                                    civParabolaAsymmetricEntity.PVIElevation =
                                        profileParabolaAsymmetricEntity.PVIElevation;
                                }
                                catch { }
                                try
                                {
                                    civParabolaAsymmetricEntity.TangentOffsetAtPVI =
                                        profileParabolaAsymmetricEntity.TangentOffsetAtPVI;
                                }
                                catch { }
                            }
                        }
                        else
                        {
                            civParabolaAsymmetricEntity.ExtractionFailed = true;
                        }
                        break;

                    case ProfileEntityType.ParabolaSymmetric:
                        // A symmetric parabola's Radius feeds a sample's ProfileRadius in the same
                        // way as the circular case; it also records three through points with
                        // their stations and elevations.
                        civProfileEntity = new CivProfileEntityParabolaSymmetric();
                        
                        var civParabolaSymmetricEntity = civProfileEntity as CivProfileEntityParabolaSymmetric;
                        var profileParabolaSymmetricEntity = profileEntity as ProfileParabolaSymmetric;

                        if (profileParabolaSymmetricEntity != null)
                        {
                            civParabolaSymmetricEntity.CurveType =
                                profileParabolaSymmetricEntity.CurveType.Civilize();

                            if (AppGlobals.IncludeProfileEntityData)
                            {
                                try
                                {
                                    civProfileEntity.MinimumKValueHSD = profileEntity.MinimumKValueHSD;
                                }
                                catch { }
                                try
                                {
                                    civProfileEntity.MinimumKValuePSD = profileEntity.MinimumKValuePSD;
                                }
                                catch { }
                                try
                                {
                                    civProfileEntity.MinimumKValueSSD = profileEntity.MinimumKValueSSD;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.Radius = profileParabolaSymmetricEntity.Radius;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.KValue = profileParabolaSymmetricEntity.K;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.MValue = profileParabolaSymmetricEntity.M;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.GradeIn = profileParabolaSymmetricEntity.GradeIn;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.GradeOut = profileParabolaSymmetricEntity.GradeOut;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.GradeChange =
                                        profileParabolaSymmetricEntity.GradeChange;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.GradeAtThroughPoint1 =
                                        profileParabolaSymmetricEntity.GradeAtThroughPoint1;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.GradeAtThroughPoint2 =
                                        profileParabolaSymmetricEntity.GradeAtThroughPoint2;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.HighLowPointStation =
                                        profileParabolaSymmetricEntity.HighLowPointStation;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.HighLowPointElevation =
                                        profileParabolaSymmetricEntity.HighLowPointElevation;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.PVIStation = profileParabolaSymmetricEntity.PVIStation;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.PVIElevation =
                                        profileParabolaSymmetricEntity.PVIElevation;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.TangentOffsetAtPVI =
                                        profileParabolaSymmetricEntity.TangentOffsetAtPVI;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.ThroughPoint1Station =
                                        profileParabolaSymmetricEntity.ThroughPoint1Station;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.ThroughPoint2Station =
                                        profileParabolaSymmetricEntity.ThroughPoint2Station;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.ThroughPoint3Station =
                                        profileParabolaSymmetricEntity.ThroughPoint3Station;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.ThroughPoint1Elevation =
                                        profileParabolaSymmetricEntity.ThroughPoint1Elevation;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.ThroughPoint2Elevation =
                                        profileParabolaSymmetricEntity.ThroughPoint2Elevation;
                                }
                                catch { }
                                try
                                {
                                    civParabolaSymmetricEntity.ThroughPoint3Elevation =
                                        profileParabolaSymmetricEntity.ThroughPoint3Elevation;
                                }
                                catch { }
                            }
                        }
                        else
                        {
                            civParabolaSymmetricEntity.ExtractionFailed = true;
                        }
                        break;

                    default:
                        // Unrecognised types still get a base entity carrying the common fields
                        // set below.
                        civProfileEntity = new CivProfileEntity();
                        break;
                }
                // The entity is added first and filled after, so the common fields are written to
                // the object already in the list. These reads are not guarded, so an exception
                // here leaves the method with this entity already appended and only partly filled.
                civObj.Entities.Add(civProfileEntity);

                civProfileEntity.EntityId = (long)profileEntity.EntityId;
                civProfileEntity.Constraint1 = profileEntity.Constraint1.Civilize();
                civProfileEntity.Constraint2 = profileEntity.Constraint2.Civilize();
                civProfileEntity.StartElevation = profileEntity.StartElevation;
                civProfileEntity.EndElevation = profileEntity.EndElevation;
                civProfileEntity.StartStation = profileEntity.StartStation;
                civProfileEntity.EndStation = profileEntity.EndStation;
                civProfileEntity.HighestDesignSpeed = profileEntity.HighestDesignSpeed;
                // Circle is missing this, and there's no way of checking each ProfileEntity
                try
                {
                    civProfileEntity.Length = profileEntity.Length;
                }
                catch { }

                // -1 stays when reading the neighbour id throws, matching the convention used for
                // alignment entities.
                long entityBefore = -1;
                long entityAfter = -1;
                try
                {
                    entityBefore = profileEntity.EntityBefore;
                }
                catch { }
                try
                {
                    entityAfter = profileEntity.EntityAfter;
                }
                catch { }
                civProfileEntity.EntityBefore = entityBefore;
                civProfileEntity.EntityAfter = entityAfter;
            }

            return true;
        }
    }
}
