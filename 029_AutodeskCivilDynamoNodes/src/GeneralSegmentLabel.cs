namespace Autodesk.Civil.DynamoNodes
{
    #region references

    using System;
    using ACSC = Autodesk.Civil.Settings;

    using ADNGeom = Autodesk.DesignScript.Geometry;

    using ADDS = Autodesk.AutoCAD.DatabaseServices;
    using ACCD = Autodesk.Civil.DatabaseServices;

    using Autodesk.DesignScript.Interfaces;
    using Autodesk.AutoCAD.Geometry;
    using Autodesk.AutoCAD.DynamoNodes;
    using Autodesk.AutoCAD.DynamoApp.Services;
    using Autodesk.Civil.DynamoNodes.Resources;
    

    #endregion

    /// <summary>
    /// Represents a figure label.
    /// </summary>
    [DynamoServices.RegisterForTrace]
    public class GeneralSegmentLabel : Autodesk.Civil.DynamoNodes.Label
    {
        #region internal properties

        /// <exclude />
        internal ACCD.GeneralSegmentLabel TheSegmentLabel
        {
            get { return AcObject as ACCD.GeneralSegmentLabel; }
        }

        #endregion

        #region constructor overrides

        /// <summary>
        /// Stores the new GeneralSegmentLabel in the AcObject property.
        /// </summary>
        /// <param name="generalSegmentLabel">The new GeneralSegmentLabel.</param>
        /// <param name="isDynamoOwned">True if the object is owned by Dynamo.</param>
        internal GeneralSegmentLabel(ACCD.GeneralSegmentLabel generalSegmentLabel, bool isDynamoOwned)
            : base(generalSegmentLabel, isDynamoOwned)
        {
        }

        #endregion

        /// <summary>
        ///   Creates a GeneralSegmentLabel by an <see cref="Autodesk.AutoCAD.DynamoNodes.Object"/> and a point
        /// </summary>
        /// <param name="object">The object to attach the label.</param>
        /// <param name="point">The location of the label around the object.</param>
        /// <param name="lineLabelStyleName">The name of the line label style to use to create the new label.  If not specified, the command setting for the drawing will be used.</param>
        /// <param name="curveLabelStyleName">The name of the curve label style to use to create the new label.  If not specified, the command setting for the drawing will be used.</param>
        /// <returns>The GeneralSegmentLabel.</returns>
        /// <remarks>
        /// This method does not currently support all object types supported by a civil 3d figure label.
        /// Supported objects include Line, Arc, Polyline, and FeatureLine.
        /// </remarks>
        /// <search>
        ///     civil3d,label,segment,pickpoint
        /// </search>

        public static GeneralSegmentLabel ByObjectPoint(Autodesk.AutoCAD.DynamoNodes.Object @object, ADNGeom.Point point, string lineLabelStyleName = "", string curveLabelStyleName = "")
        {
            // CheckObject throws for any unsupported type, so the null return here is never
            // reached.
            if (!CheckObject(@object))
                return null;

            // The picked point is first snapped onto the curve, because GetDistAtPoint needs a
            // point that lies on it.
            var ptOnObject = @object.Geometry.ClosestPointTo(point);
            var segment = @object.InternalDBObject as ADDS.Curve;
            if (segment == null)
                throw new ArgumentNullException(nameof(@object));
            var distToPnt = segment.GetDistAtPoint(ptOnObject.ToAc());

            // -1 means no segment was found; it stays -1 for any curve type not handled below.
            double ratio = -1.0;
            if (segment is ADDS.Line line)
            {
                // For a single line or arc the ratio is the fraction of the length. Example: 30
                // along a 120-long line gives 0.25.
                ratio = distToPnt / line.Length;
            }
            else if (segment is ADDS.Arc arc)
            {
                ratio = distToPnt / arc.Length;
            }
            else if (segment is ADDS.Polyline pLine)
            {

                // For a polyline the ratio is the segment index plus the fraction within that
                // segment, not a fraction of the whole length.
                ratio = GetSegmentRatio(pLine.Closed, pLine.NumberOfVertices, pLine.Length,
                    pLine.GetPoint3dAt, pLine.GetDistAtPoint, distToPnt);
            }
            else if (segment is ACCD.FeatureLine fLine)
            {
                // Feature line points are copied out once, so the index lambda below reads from
                // that list.
                Point3dCollection pts = fLine.GetPoints();
                // The feature line uses its 3D length, Length3D, for the closing segment.
                ratio = GetSegmentRatio(fLine.Closed, fLine.PIPointsCount, fLine.Length3D,
                    (int i) => pts[i], fLine.GetDistAtPoint, distToPnt);
            }

            // A point whose distance falls in no segment is rejected rather than labelled at an
            // arbitrary position.
            if (ratio < 0.0)
                throw new ArgumentOutOfRangeException(nameof(point));

            return ByObjectRatio(@object, ratio, lineLabelStyleName, curveLabelStyleName);
        }

        /// <summary>
        ///   Creates a GeneralSegmentLabel by an <see cref="Autodesk.AutoCAD.DynamoNodes.Object"/> and ratio
        /// </summary>
        /// <param name="object">The object to attach the label.</param>
        /// <param name="ratio">The ratio used to get the point along the object (0.0 - 1.0)</param>
        /// <param name="lineLabelStyleName">The name of the line label style to use to create the new label.  If not specified, the command setting for the drawing will be used.</param>
        /// <param name="curveLabelStyleName">The name of the curve label style to use to create the new label.  If not specified, the command setting for the drawing will be used.</param>
        /// <returns>The GeneralSegmentLabel.</returns>
        /// <remarks>
        /// This method does not currently support all object types supported by a civil 3d figure label.
        /// Supported objects include Line, Arc, Polyline, and FeatureLine.
        /// </remarks>
        /// <search>
        ///     civil3d,label,segment,ratio
        /// </search>

        public static GeneralSegmentLabel ByObjectRatio(Autodesk.AutoCAD.DynamoNodes.Object @object, double ratio = 0.5, string lineLabelStyleName = "", string curveLabelStyleName = "")
        {
            if (!CheckObject(@object))
                return null;

            var doc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            if (doc == null)
                return null;

            var layerName = Civil3DUtility.GetDefaultLayerName(ACSC.SettingsObjectLayerType.sobjLayerGeneralSegmentLabel);

            // label style Ids
            var lineLabelStyleId = LabelCreationHelper.GetLabelStyleIdOrDefault<ACSC.SettingsCmdAddSegmentLabel>(
                lineLabelStyleName, 
                doc.Styles.LabelStyles.GeneralLineLabelStyles,
                (settings) => (settings as ACSC.SettingsGeneral).Styles.LineLabelStyleId);
            // Both a line style and a curve style are resolved, because one label may sit on
            // straight and curved segments.
            var curveLabelStyleId = LabelCreationHelper.GetLabelStyleIdOrDefault<ACSC.SettingsCmdAddSegmentLabel>(
                curveLabelStyleName, 
                doc.Styles.LabelStyles.GeneralCurveLabelStyles,
                (settings) => (settings as ACSC.SettingsGeneral).Styles.CurveLabelStyleId);

            var container = Autodesk.AutoCAD.DynamoNodes.Document.Current.ModelSpace;

            return CommonConstruct<GeneralSegmentLabel, ACCD.GeneralSegmentLabel>(
                layerName,
                container,
                ctx =>
                {
                    ADDS.ObjectId labelId = ACCD.GeneralSegmentLabel.Create(@object.InternalObjectId, ratio, lineLabelStyleId, curveLabelStyleId);
                    return ctx.Transaction.GetObject(labelId, ADDS.OpenMode.ForWrite) as ACCD.GeneralSegmentLabel;
                },
                (ctx, aLabel, existing) =>
                {
                    // A reused label that is attached to another object is rejected instead of
                    // being re-hosted.
                    if (aLabel.FeatureId != @object.InternalObjectId)
                        return false;

                    // The ratio is set again on a reused label so that a changed input moves the
                    // label along the object.
                    aLabel.Ratio = ratio;
                    aLabel.LineLabelStyleId = lineLabelStyleId;
                    aLabel.CurveLabelStyleId = curveLabelStyleId;

                    return true;
                });
        }

        #region methods

        /// <summary>
        ///     Sets the style of the label by name.
        /// </summary>
        /// <param name="labelStyleName">The name of the label style</param>
        /// <returns>The Label with new settings</returns>
        public override Autodesk.Civil.DynamoNodes.Label SetLabelStyle(string labelStyleName)
        {
            using (var ctx = new DocumentContext(TheSegmentLabel.Database))
            {
                var theCivilDoc = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(TheSegmentLabel.Database);
                TheSegmentLabel.UpgradeOpen();

                // The name is looked up in both the line and the curve style collections; each
                // collection where it exists is updated, and the method fails only if neither has
                // it.
                bool found = false;

                var lineCollection = theCivilDoc.Styles.LabelStyles.GeneralLineLabelStyles;
                var lineStyleId = Civil3DUtility.GetLabelStyleByName(ctx, lineCollection, labelStyleName);
                if (lineStyleId != ADDS.ObjectId.Null)
                {
                    TheSegmentLabel.LineLabelStyleId = lineStyleId;
                    found = true;
                }

                var curveCollection = theCivilDoc.Styles.LabelStyles.GeneralCurveLabelStyles;
                var curveStyleId = Civil3DUtility.GetLabelStyleByName(ctx, curveCollection, labelStyleName);
                if (curveStyleId != ADDS.ObjectId.Null)
                {
                    TheSegmentLabel.CurveLabelStyleId = curveStyleId;
                    found = true;
                }

                // This closes the upgrade made above on the same underlying object, returning it
                // to read mode.
                TheLabel.DowngradeOpen();

                if (!found)
                    throw new InvalidOperationException(string.Format(Resources.Resources.Style_0_not_found, labelStyleName));

                return this;
            }
        }

        #endregion

        #region private instance methods

        private static bool CheckObject(Autodesk.AutoCAD.DynamoNodes.Object obj)
        {
            var dbObj = obj.InternalDBObject;

            if (dbObj is ADDS.Line || dbObj is ADDS.Arc || dbObj is ADDS.Polyline
                || dbObj is ACCD.FeatureLine)
                return true;

            throw new InvalidOperationException(Resources.Resources.GENERALSEGMENTLABEL_INVALID_OBJECT);
        }

        private static double GetSegmentRatio(bool isClosed, int vertexCount, double totalLength,
            Func<int, Point3d> getPoint, Func<Point3d, double> getDistAtPoint, double distToPnt)
        {
            // An open shape with n vertices has n-1 segments; a closed one adds the segment from
            // the last vertex back to vertex 0.
            for (int i = isClosed ? vertexCount : vertexCount - 1, j = 0; j < i; j++)
            {
                Point3d pt0 = getPoint(j);
                // The modulo wraps the closing segment's end point back to vertex 0.
                Point3d pt1 = getPoint((j + 1) % vertexCount);
                double dist0 = getDistAtPoint(pt0);
                // On the closing segment, the distance at vertex 0 would be 0, so the total length
                // is used as the end distance instead.
                double dist1 = isClosed && j == i - 1 ? totalLength : getDistAtPoint(pt1);
                if (distToPnt >= dist0 && distToPnt <= dist1)
                {
                    // Example: segment j=2 running from distance 40 to 60, with the point at 55,
                    // gives 2 + 15/20 = 2.75.
                    var segDist = (distToPnt - dist0) / (dist1 - dist0);
                    return j + segDist;
                }
            }
            // No segment contains the distance, so -1 signals failure to the caller.
            return -1.0;
        }

        #endregion

        #region overrides

        /// <summary>
        ///     Returns a string representation of the GeneralSegmentLabel.
        /// </summary>
        /// <returns>A string representation of a GeneralSegmentLabel.</returns>
        public override string ToString()
        {
            return "GeneralSegmentLabel(Style = " + TheLabel.StyleName + ")";
        }

        #endregion
    }
}
