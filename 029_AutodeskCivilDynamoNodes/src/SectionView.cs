using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using DynamoServices;
using civDB = Autodesk.Civil.DatabaseServices;
using dynamoGeom = Autodesk.DesignScript.Geometry;
using Point = Autodesk.DesignScript.Geometry.Point;
using Entity = Autodesk.AutoCAD.DatabaseServices.Entity;
using Object = Autodesk.AutoCAD.DynamoNodes.Object;
// ReSharper disable UnusedMember.Global

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Represents a section view.
    /// </summary>
    [RegisterForTrace]
    public class SectionView : CivilObject
    {
        #region private constructor(s)

        /// <summary>
        /// Null when the wrapped object is not a civil section view; every member below
        /// dereferences it without a check.
        /// </summary>
        internal civDB.SectionView TheSectionView => this.AcObject as civDB.SectionView;

        internal SectionView(civDB.SectionView sectionview, bool isDynamoOwned)
            : base(sectionview, isDynamoOwned)
        {
        }

        #endregion

        #region public properties

        /// <summary>
        /// The Station value at the SectionView's Sample Line.
        /// </summary>
        public double Station
        {
            // Opens the sample line in a short-lived document context on each read, so the value
            // tracks later edits to the sample line.
            get
            {
                using (var ctx = new AutoCAD.DynamoApp.Services.DocumentContext(AcDatabase))
                {
                    civDB.SampleLine sampleLine = ctx.Transaction.GetObject(this.TheSectionView.SampleLineId, OpenMode.ForRead) as civDB.SampleLine;
                    return sampleLine.Station;
                }
            }
        }

        /// <summary>
        /// The Alignment of the SectionView's Sample Line.
        /// </summary>
        public Alignment Alignment
        {
            get
            {
                using (var ctx = new AutoCAD.DynamoApp.Services.DocumentContext(AcDatabase))
                {
                    // Walks sample line, then its group, then the group's parent alignment. A
                    // deleted sample line or group makes the cast yield null and the next line
                    // throws.
                    civDB.SampleLine sampleLine = ctx.Transaction.GetObject(this.TheSectionView.SampleLineId, OpenMode.ForRead) as civDB.SampleLine;
                    civDB.SampleLineGroup sampleLineGroup = ctx.Transaction.GetObject(sampleLine.GroupId, OpenMode.ForRead) as civDB.SampleLineGroup;
                    ObjectId alignmentId = sampleLineGroup.ParentAlignmentId;
                    civDB.Alignment alignment = ctx.Transaction.GetObject(alignmentId, OpenMode.ForRead) as civDB.Alignment;
                    // The wrapper is created with isDynamoOwned false, so it never takes ownership
                    // of an alignment the graph did not make.
                    return new Alignment(alignment, false);
                }
            }
        }

        /// <summary>
        /// Finds the offset and elevation at a given XY point.
        /// </summary>
        /// <param name="point">An X, Y point</param>
        /// <returns>A dictionary including offset and elevation keys</returns>
        [MultiReturn(new[] { "Offset", "Elevation" })]
        public Dictionary<string, double> OffsetElevationAtPoint(dynamoGeom.Point point)
        {
            // NaN starts mark an offset or elevation the lookup never filled, so an outside point
            // shows up as NaN rather than zero.
            double offset = double.NaN;
            double elevation = double.NaN;
            this.TheSectionView.FindOffsetAndElevationAtXY(point.X, point.Y, ref offset, ref elevation);
            return new Dictionary<string, double> { { "Offset", offset }, { "Elevation", elevation } };
        }

        /// <summary>
        /// Finds the point in a SectionView at the given offset and elevation.
        /// </summary>
        /// <param name="offset">Offset from sample line</param>
        /// <param name="elevation">Elevation of profile at offset</param>
        public Point PointAtOffsetElevation(double offset, double elevation)
        {
            // Same NaN starting values as the offset lookup; a failed lookup yields a point at NaN
            // coordinates.
            double X = double.NaN;
            double Y = double.NaN;
            this.TheSectionView.FindXYAtOffsetAndElevation(offset, elevation, ref X, ref Y);
            return Point.ByCoordinates(X, Y);
        }

        /// <summary>
        /// Specifies the maximum elevation of the range to display in the section view style.
        /// </summary>
        public double MaxElevation
        {
            get { return this.TheSectionView.ElevationMax; }
        }

        /// <summary>
        /// Specifies the maximum elevation of the range to display in the section view style.
        /// </summary>
        public SectionView SetMaxElevation(double maxElevation)
        {
            // Setting a manual maximum turns off automatic elevation range first, so the value set
            // here is the one shown. The object goes back to read mode afterwards.
            this.TheSectionView.UpgradeOpen();
            this.TheSectionView.IsElevationRangeAutomatic = false;
            this.TheSectionView.ElevationMax = maxElevation;
            this.TheSectionView.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Specifies the minimum elevation of the range to display in the section view style.
        /// </summary>
        public double MinElevation
        {
            get { return this.TheSectionView.ElevationMin; }
        }

        /// <summary>
        /// Specifies the minimum elevation of the range to display in the section view style.
        /// </summary>
        public SectionView SetMinElevation(double minElevation)
        {
            // Turns off the automatic range before writing the minimum, as for the maximum. No
            // check here keeps the minimum below the maximum.
            this.TheSectionView.UpgradeOpen();
            this.TheSectionView.IsElevationRangeAutomatic = false;
            this.TheSectionView.ElevationMin = minElevation;
            this.TheSectionView.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Indicates whether to calculate the displayed elevation range automatically.
        /// </summary>
        public bool IsElevationRangeAutomatic
        {
            get { return this.TheSectionView.IsElevationRangeAutomatic; }
        }

        /// <summary>
        /// Indicates whether to calculate the displayed elevation range automatically.
        /// </summary>
        public SectionView SetElevationRangeAutomatic(bool elevationRangeAutomatic)
        {
            // Switching back to automatic leaves the stored minimum and maximum in place; only the
            // flag changes.
            this.TheSectionView.UpgradeOpen();
            this.TheSectionView.IsElevationRangeAutomatic = elevationRangeAutomatic;
            this.TheSectionView.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Indicates whether to calculate the displayed offset range automatically.
        /// </summary>
        public bool IsOffsetRangeAutomatic
        {
            get { return this.TheSectionView.IsOffsetRangeAutomatic; }
        }

        /// <summary>
        /// Indicates whether to calculate the displayed offset range automatically.
        /// </summary>
        public SectionView SetOffsetRangeAutomatic(bool offsetRangeAutomatic)
        {
            this.TheSectionView.UpgradeOpen();
            this.TheSectionView.IsOffsetRangeAutomatic = offsetRangeAutomatic;
            this.TheSectionView.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Specifies the offset to display to the left of the baseline.
        /// </summary>
        public double LeftOffset
            => this.TheSectionView.OffsetLeft;

        /// <summary>
        /// Specifies the offset to display to the left of the baseline.
        /// </summary>
        public SectionView SetLeftOffset(double leftOffset)
        {
            // Writing a left offset clears automatic offset range first so the value holds; the
            // right offset setter does the same.
            this.TheSectionView.UpgradeOpen();
            this.TheSectionView.IsOffsetRangeAutomatic = false;
            this.TheSectionView.OffsetLeft = leftOffset;
            this.TheSectionView.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Specifies the offset to display to the right of the baseline.
        /// </summary>
        public double RightOffset
            => this.TheSectionView.OffsetRight;

        /// <summary>
        /// Specifies the offset to display to the right of the baseline.
        /// </summary>
        public SectionView SetRightOffset(double rightOffset)
        {
            this.TheSectionView.UpgradeOpen();
            this.TheSectionView.IsOffsetRangeAutomatic = false;
            this.TheSectionView.OffsetRight = rightOffset;
            this.TheSectionView.DowngradeOpen();
            return this;
        }

        #endregion

        /// <summary>
        /// Creates a new SectionView object based on a provided Sample Line
        /// </summary>
        /// <param name="sampleLine">A Sample Line Object</param>
        /// <param name="insertionPoint">The insertion point of the SectionView (by default the center of the view)</param>
        public static SectionView BySampleLine(SampleLine sampleLine, dynamoGeom.Point insertionPoint)
        {
            // Rejects null inputs with the argument name before any transaction opens.
            _ = sampleLine ?? throw new ArgumentNullException(nameof(sampleLine));
            _ = insertionPoint ?? throw new ArgumentNullException(nameof(insertionPoint));
            return BySampleLine(sampleLine.InternalObjectId, insertionPoint);
        }

        /// <summary>
        /// Hidden overload taking the raw id, so the graph node only exposes the wrapper-based
        /// signature.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        private static SectionView BySampleLine(ObjectId sampleLineId, dynamoGeom.Point insertionPoint)
        {
            var layerName = Civil3DUtility.GetDefaultLayerName(Settings.SettingsObjectLayerType.SectionView);

            string stationName;
            // Open-close transaction used only to read the station name; creation runs inside the
            // common construct call within its scope.
            using (var _ = Document.Current.AcDocument.Database.TransactionManager.StartOpenCloseTransaction())
            {
                // All three lookups report the same invalid-sample-line message, since a broken
                // group or alignment link means the sample line cannot be used.
                var sampleLine = _.GetObject(sampleLineId, OpenMode.ForRead) as civDB.SampleLine
                    ?? throw new InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_INVALID_OBJECT, nameof(SampleLine)));
                var sampleLineGroup = _.GetObject(sampleLine.GroupId, OpenMode.ForRead) as civDB.SampleLineGroup
                    ?? throw new InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_INVALID_OBJECT, nameof(SampleLine)));
                var alignment = _.GetObject(sampleLineGroup.ParentAlignmentId, OpenMode.ForRead) as civDB.Alignment
                    ?? throw new InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_INVALID_OBJECT, nameof(SampleLine)));
                var station = sampleLine.Station;
                // Station text comes from the alignment so station equations apply, and it becomes
                // the prefix of the view name.
                stationName = alignment.GetStationStringWithEquations(station);

                return Object.CommonConstruct<SectionView, civDB.SectionView>(
                    layerName,
                    Document.Current.ModelSpace,
                    (ctx) =>
                    {
                        // Name is built when the view is created, so the count reflects views
                        // already in model space at that moment.
                        var objectId = civDB.SectionView.Create(GetSectionViewName(stationName), sampleLineId, insertionPoint.ToAc());
                        return ctx.Transaction.GetObject(objectId, OpenMode.ForWrite) as civDB.SectionView;
                    },
                    (ctx, sectionView, existing) =>
                    {
                        // On re-run an existing view bound to another sample line is rejected so a
                        // new one is made instead of rebinding.
                        if (sampleLineId != sectionView.SampleLineId)
                            return false;
                        // Renames only when the name no longer starts with the current station
                        // text, so a rerun with an unchanged station keeps its number.
                        if (!sectionView.Name.StartsWith(stationName, StringComparison.Ordinal))
                            sectionView.Name = GetSectionViewName(stationName);
                        sectionView.Location = insertionPoint.ToAc();
                        return true;
                    });
            }
        }

        /// <summary>
        /// Numbers views by how many existing section view names share the station prefix,
        /// moving past any number whose name is already taken. With
        /// "1+00.00 (1)" and "1+00.00 (2)" present the next is "1+00.00 (3)". Prefix match also
        /// counts station strings that merely begin with this one.
        /// </summary>
        private static string GetSectionViewName(string stationString)
        {
            var svNames = Selection.GetCivilObjectNames(RXObject.GetClass(typeof(civDB.SectionView)));
            var svCount = svNames.Count(sectionName => sectionName.StartsWith(stationString, StringComparison.Ordinal));
            var svNumber = svCount + 1;
            while (svNames.Contains($"{stationString} ({svNumber})"))
                svNumber++;
            return $"{stationString} ({svNumber})";
        }

        /// <summary>
        /// Returns the sample line which was used to create the SectionView object.
        /// If the sample line is deleted will return None.
        /// </summary>
        public SampleLine SampleLine =>
            AutoCADUtility.GetAutoCADObjectById(this.TheSectionView.SampleLineId) is civDB.SampleLine sampleLine
                ? new SampleLine(sampleLine, false)
                : null;

        /// <summary>
        /// Exports only the plan-view bounding rectangle of the view's extents, flattened to z
        /// zero, not its contents.
        /// </summary>
        protected override dynamoGeom.Geometry DoExportGeometry()
        {
            Autodesk.AutoCAD.DatabaseServices.Extents3d extents = ((Entity)TheSectionView).GeometricExtents;
            var list = new List<dynamoGeom.Point>();
            list.Add(Point.ByCoordinates(extents.MinPoint.X, extents.MinPoint.Y));
            list.Add(Point.ByCoordinates(extents.MaxPoint.X, extents.MinPoint.Y));
            list.Add(Point.ByCoordinates(extents.MaxPoint.X, extents.MaxPoint.Y));
            list.Add(Point.ByCoordinates(extents.MinPoint.X, extents.MaxPoint.Y));
            return Rectangle.ByCornerPoints(list);
        }
        protected override CivilObject SetStyleImp(string styleName)
        {
            // Upgrade happens before the style check, so a missing style throws while the object
            // is still open for write.
            this.TheSectionView.UpgradeOpen();
            Autodesk.Civil.ApplicationServices.CivilDocument doc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            civDB.SectionView section = this.TheSectionView;
            if (!doc.Styles.SectionViewStyles.Contains(styleName))
            {
                throw new InvalidOperationException(String.Format(Resources.Resources.Style_0_not_found, styleName));
            }
            section.StyleId = doc.Styles.SectionViewStyles[styleName];
            this.TheSectionView.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Default tool tip.
        /// </summary>
        public override string ToString()
        {
            // Station is printed to three decimals.
            return $"SectionView(Name = {this.TheSectionView.Name}, Station = {this.Station:N3})";
        }
    }
}
