namespace Autodesk.Civil.DynamoNodes
{
    #region references

    using System;
    using Autodesk.AutoCAD.DynamoNodes;
    using ACSC = Autodesk.Civil.Settings;

    using ADNGeom = Autodesk.DesignScript.Geometry;

    using ADDS = Autodesk.AutoCAD.DatabaseServices;
    using ACCD = Autodesk.Civil.DatabaseServices;

    #endregion

    /// <summary>
    ///     AlignmentStationOffsetLabel is an object that displays the station and the offset from a point on an alignment.
    ///     The location of this point is marked by a marker.
    ///     <para>This label does NOT create the marker.</para>
    /// </summary>
    [DynamoServices.RegisterForTrace]
    public class AlignmentStationOffsetLabel : Autodesk.Civil.DynamoNodes.Label
    {
        #region constructor overrides

        /// <summary>
        ///     Stores the new AlignmentStationOffsetLabel in the AcObject property.
        /// </summary>
        /// <param name="stationOffsetLabel">The new AlignmentStationOffsetLabel.</param>
        /// <param name="isDynamoOwned">True if the object is owned by Dynamo.</param>
        internal AlignmentStationOffsetLabel(ACCD.StationOffsetLabel stationOffsetLabel, bool isDynamoOwned)
            : base(stationOffsetLabel, isDynamoOwned)
        {
        }

        #endregion

        internal ACCD.StationOffsetLabel TheStationOffsetLabel
        {
            get { return AcObject as ACCD.StationOffsetLabel; }
        }

        /// <summary>
        ///     Create an AlignmentStationOffsetLabel at a station and an offset along the alignment.
        /// </summary>
        /// <param name="alignment">The alignment to which the label is attached.</param>
        /// <param name="station">The station along the alignment.</param>
        /// <param name="offset">The offset away from the alignment.</param>
        /// <param name="labelStyleName">The name of the label style to use to create the new label.
        /// If not specified, the command setting for the drawing will be used.</param>
        /// <param name="markerStyleName">The name of the marker style to use to create the new marker.
        /// If not specified, the marker will not use a style.</param>
        /// <returns>The new AlignmentStationOffsetLabel.</returns>
        /// <search>
        ///     civil3d,label,alignment,station,offset
        /// </search>
        public static AlignmentStationOffsetLabel ByStationOffset(Alignment alignment,
                                                                  double station,
                                                                  double offset,
                                                                  string labelStyleName = "",
                                                                  string markerStyleName = "")
        {
            ArgumentNullException.ThrowIfNull(alignment, nameof(alignment));

            // A wrapper whose database object is not a Civil 3D alignment yields no label rather
            // than an exception.
            var alignObj = alignment.InternalDBObject as ACCD.Alignment;
            if (alignObj == null)
                return null;

            double x = 0, y = 0;
            // PointLocation turns the station and offset into plan coordinates; the label is then
            // placed at that point at elevation zero.
            alignObj.PointLocation(station, offset, ref x, ref y);
            ADNGeom.Point point = ADNGeom.Point.ByCoordinates(x, y, 0.0);

            // Creation always goes through ByPoint, so both entry points share the same style
            // lookup and the same reuse rules.
            return ByPoint(alignment, point, labelStyleName, markerStyleName);
        }

        /// <summary>
        ///     Create a new AlignmentStationOffsetLabel.
        ///     <para>This will not create a marker where the label is displayed.</para>
        /// </summary>
        /// <param name="alignment">The alignment to which the label is attached.</param>
        /// <param name="insertionPoint">The point at which the label is inserted.</param>
        /// <param name="labelStyleName">The name of the label style to use to create the new label.
        /// If not specified, the command setting for the drawing will be used.</param>
        /// <param name="markerStyleName">The name of the marker style to use to create the new marker.
        /// If not specified, the marker will not use a style.</param>
        /// <returns>The new AlignmentStationOffsetLabel.</returns>
        public static AlignmentStationOffsetLabel ByPoint(Alignment alignment,
                                                          ADNGeom.Point insertionPoint,
                                                          string labelStyleName = "",
                                                          string markerStyleName = "")
        {
            ArgumentNullException.ThrowIfNull(alignment, nameof(alignment));
            ArgumentNullException.ThrowIfNull(insertionPoint, nameof(insertionPoint));

            // The result is discarded; the call only runs the alignment's own station and offset
            // lookup for the insertion point before any label is built.
            alignment.StationOffsetByPoint(insertionPoint);

            // label Id
            var doc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            // With no active Civil document there are no style collections to resolve, so no label
            // is created.
            if (doc == null)
                return null;

            var layerName = Civil3DUtility.GetDefaultLayerName(
                ACSC.SettingsObjectLayerType.sobjLayerAlignmentStationOffsetLabel);

            // An empty or blank style name falls back to the drawing's station-offset label style
            // from the add-offset-label command settings.
            var labelStyleId = LabelCreationHelper.GetLabelStyleIdOrDefault<ACSC.SettingsCmdAddAlignmentOffXYLbl>(
                labelStyleName,
                doc.Styles.LabelStyles.AlignmentLabelStyles.StationOffsetLabelStyles, 
                (settings) => settings.StyleSettings.StationOffsetLabelStyleId);

            // marker Id
            var markerStyleId = LabelCreationHelper.GetMarkerStyleId(markerStyleName, false);

            var container = Autodesk.AutoCAD.DynamoNodes.Document.Current.ModelSpace;

            // CommonConstruct either builds a new label with newEntityMaker or hands back one
            // already bound to this node, and then runs setNewEntityProps on it.
            return CommonConstruct<AlignmentStationOffsetLabel, ACCD.StationOffsetLabel>(
                layerName,
                container,
                ctx =>
                {
                    var labelId = ACCD.StationOffsetLabel.Create(alignment.InternalObjectId, labelStyleId, markerStyleId, insertionPoint.ToAc2d());
                    return ctx.Transaction.GetObject(labelId, ADDS.OpenMode.ForWrite) as ACCD.StationOffsetLabel;
                },
                (ctx, aLabel, existing) =>
                {
                    // The location is written only when it has moved, so a rerun with the same
                    // point leaves the label untouched.
                    if (!aLabel.Location.ToDyn().Equals(insertionPoint))
                    {
                        aLabel.Location = insertionPoint.ToAc2d();
                    }

                    // A reused label that is attached to a different alignment cannot be moved to
                    // this one; returning false rejects it.
                    if (aLabel.FeatureId != alignment.InternalObjectId)
                        return false;

                    aLabel.StyleId = labelStyleId;
                    // A blank marker name clears the marker style to Null instead of keeping the
                    // id the lookup returned, so a label that once had a marker loses it.
                    aLabel.AnchorMarkerStyleId = string.IsNullOrWhiteSpace(markerStyleName)
                                     ? ADDS.ObjectId.Null
                                     : markerStyleId;

                    return true;
                });
        }

        /// <summary>
        ///     The station of the label's point relative to the alignment to which it is attached.
        /// </summary>
        /// <search>
        ///     civil3d,label,station,alignment
        /// </search>
        public double? Station
        {
            get
            {
                // Station is derived from the anchor location, not stored on the label, so it
                // follows the label when it is dragged in the drawing.
                var anchor = TheStationOffsetLabel.AnchorInfo.Location;
                var alignment = TheStationOffsetLabel.FeatureId.GetObject(ADDS.OpenMode.ForRead) as ACCD.Alignment;
                // Null when the feature the label refers to is no longer an alignment.
                if (alignment == null)
                    return null;

                double station = 0, offset = 0;
                alignment.StationOffset(anchor.X, anchor.Y, ref station, ref offset);
                return station;
            }
        }

        /// <summary>
        ///     The offset of the label's point relative to the alignment to which it is attached.
        /// </summary>
        /// <search>
        ///     civil3d,label,offset,alignment
        /// </search>
        public double? Offset
        {
            get
            {
                // Same anchor-based lookup as Station; only the second output of StationOffset is
                // returned.
                var anchor = TheStationOffsetLabel.AnchorInfo.Location;
                var alignment = TheStationOffsetLabel.FeatureId.GetObject(ADDS.OpenMode.ForRead) as ACCD.Alignment;
                if (alignment == null)
                    return null;

                double station = 0, offset = 0;
                alignment.StationOffset(anchor.X, anchor.Y, ref station, ref offset);
                return offset;
            }
        }

        /// <summary>
        ///     Sets the label's station.
        /// </summary>
        /// <param name="station">The station.</param>
        /// <returns>The label.</returns>
        public AlignmentStationOffsetLabel SetStation(double station)
        {
            var alignment = TheStationOffsetLabel.FeatureId.GetObject(ADDS.OpenMode.ForRead) as ACCD.Alignment;
            if (alignment == null)
                return null;

            double x = 0, y = 0;
            // The current offset is read first so that moving to a new station keeps the label at
            // the same distance from the alignment.
            var offset = Offset;
            if (!offset.HasValue)
                return null;

            alignment.PointLocation(station, offset.Value, ref x, ref y);

            // The label is held open for read; it is upgraded just long enough to write Location
            // and then returned to read.
            TheStationOffsetLabel.UpgradeOpen();
            TheStationOffsetLabel.Location = new Autodesk.AutoCAD.Geometry.Point2d(x, y);
            TheStationOffsetLabel.DowngradeOpen();

            return this;
        }

        /// <summary>
        ///     Sets the label's offset.
        /// </summary>
        /// <param name="offset">the offset</param>
        /// <returns>The label.</returns>
        public AlignmentStationOffsetLabel SetOffset(double offset)
        {
            var alignment = TheStationOffsetLabel.FeatureId.GetObject(ADDS.OpenMode.ForRead) as ACCD.Alignment;
            if (alignment == null)
                return null;

            double x = 0, y = 0;
            // The current station is read first so that changing the offset keeps the label at the
            // same station.
            var station = Station;
            if (!station.HasValue)
                return null;

            alignment.PointLocation(station.Value, offset, ref x, ref y);

            TheStationOffsetLabel.UpgradeOpen();
            TheStationOffsetLabel.Location = new Autodesk.AutoCAD.Geometry.Point2d(x, y);
            TheStationOffsetLabel.DowngradeOpen();

            return this;
        }

        #region overrides

        /// <summary>
        ///     Returns a string representation of the AlignmentStationOffsetLabel.
        /// </summary>
        /// <returns>A string representation of an AlignmentStationOffsetLabel.</returns>
        public override string ToString()
        {
            // The cast result is used without a null check, so this assumes the label is attached
            // to an alignment.
            var a = ObjectAttachedTo as Alignment;

            return $"AlignmentStationOffsetLabel(Style = {TheLabel.StyleName}, Alignment = {a.Name})";
        }

        #endregion
    }
}
