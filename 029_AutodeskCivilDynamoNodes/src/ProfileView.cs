/*
 * Wraps a Civil 3D profile view as a Dynamo object built on CivilObject. It exposes the view's
 * station and elevation ranges, conversion between drawing XY and station/elevation, and the
 * alignment the view belongs to. Range setters open the view for write, adjust the range mode and
 * value, then downgrade it, returning the same wrapper for chaining. ByAlignment creates or
 * updates a view through CommonConstruct using the document's default layer and profile view
 * style. DoExportGeometry draws the view's extents as a rectangle.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.Civil.DynamoNodes;
using Autodesk.DesignScript.Runtime;
using Autodesk.DesignScript.Geometry;
using Dynamo.Graph.Nodes;
using DynamoServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DynamoNodes
{
    [RegisterForTrace]
    public class ProfileView : CivilObject
    {
        internal ProfileView(Autodesk.Civil.DatabaseServices.ProfileView profileview, bool isDynamoOwned)
            : base(profileview, isDynamoOwned)
        {
        }

        /// <summary>
        /// Casts the stored database object on each access. The as cast yields null if that object
        /// is not a profile view.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public Autodesk.Civil.DatabaseServices.ProfileView TheProfileView
        {
            get { return AcObject as Autodesk.Civil.DatabaseServices.ProfileView; }
        }

        #region Query

        public Alignment Alignment
        {
            get
            {
                // The alignment is opened for read inside a short-lived document context. It is
                // wrapped with isDynamoOwned set to false, marking it as an existing drawing
                // object rather than one the graph created.
                var alnId = this.TheProfileView.AlignmentId;
                using (var ctx = new DocumentContext(this.AcDatabase))
                {
                    return new Alignment(ctx.Transaction.GetObject(alnId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment, false);
                }
            }
        }

        [MultiReturn(new[] { "Station", "Elevation" })]
        public Dictionary<string, object> StationElevationAtPoint(Autodesk.DesignScript.Geometry.Point point)
        {
            // Both values start as NaN, so any value the lookup does not fill in comes out as NaN
            // rather than zero. Only the point's X and Y are passed; its Z is not used.
            double station = double.NaN;
            double elevation = double.NaN;
            TheProfileView.FindStationAndElevationAtXY(point.X, point.Y, ref station, ref elevation);
            return new Dictionary<string, object> { { "Station", station }, { "Elevation", elevation } };
        }

        public Autodesk.DesignScript.Geometry.Point PointAtStationElevation(double station, double elevation)
        {
            // The returned point lies in the XY plane with Z fixed at 0.
            double x = double.NaN;
            double y = double.NaN;
            TheProfileView.FindXYAtStationAndElevation(station, elevation, ref x, ref y);
            return Autodesk.DesignScript.Geometry.Point.ByCoordinates(x, y, 0);
        }

        public bool IsElevationRangeAutomatic
        {
            get { return TheProfileView.ElevationRangeMode == Autodesk.Civil.DatabaseServices.ElevationRangeType.Automatic; }
        }

        public ProfileView SetElevationRangeAutomatic(bool elevationRangeAutomatic)
        {
            ((DBObject)TheProfileView).UpgradeOpen();
            // True maps to Automatic and false to UserSpecified. No range values are written by
            // this call.
            TheProfileView.ElevationRangeMode = elevationRangeAutomatic ? Autodesk.Civil.DatabaseServices.ElevationRangeType.Automatic : Autodesk.Civil.DatabaseServices.ElevationRangeType.UserSpecified;
            ((DBObject)TheProfileView).DowngradeOpen();

            return this;
        }

        public bool IsStationRangeAutomatic
        {
            get { return TheProfileView.StationRangeMode == Autodesk.Civil.DatabaseServices.StationRangeType.Automatic; }
        }

        public ProfileView SetStationRangeAutomatic(bool stationRangeAutomatic)
        {
            ((DBObject)TheProfileView).UpgradeOpen();
            TheProfileView.StationRangeMode = stationRangeAutomatic ? Autodesk.Civil.DatabaseServices.StationRangeType.Automatic : Autodesk.Civil.DatabaseServices.StationRangeType.UserSpecified;
            ((DBObject)TheProfileView).DowngradeOpen();

            return this;
        }

        public double MaxElevation
        {
            get { return TheProfileView.ElevationMax; }
        }

        public ProfileView SetMaxElevation(double maxElevation)
        {
            ((DBObject)TheProfileView).UpgradeOpen();
            // The mode is switched to UserSpecified before the value is written, so the explicit
            // maximum is used rather than an automatic range.
            TheProfileView.ElevationRangeMode = Autodesk.Civil.DatabaseServices.ElevationRangeType.UserSpecified;
            TheProfileView.ElevationMax = maxElevation;
            ((DBObject)TheProfileView).DowngradeOpen();

            return this;
        }

        public double MinElevation
        {
            get { return TheProfileView.ElevationMin; }
        }

        public ProfileView SetMinElevation(double minElevation)
        {
            ((DBObject)TheProfileView).UpgradeOpen();
            // Same ordering as SetMaxElevation: the elevation mode becomes UserSpecified before
            // the minimum is written.
            TheProfileView.ElevationRangeMode = Autodesk.Civil.DatabaseServices.ElevationRangeType.UserSpecified;
            TheProfileView.ElevationMin = minElevation;
            ((DBObject)TheProfileView).DowngradeOpen();

            return this;
        }

        public double EndStation
        {
            get { return TheProfileView.StationEnd; }
        }

        public ProfileView SetEndStation(double endStation)
        {
            ((DBObject)TheProfileView).UpgradeOpen();
            // The station mode becomes UserSpecified before the end station is written, so the
            // explicit value is the one applied.
            TheProfileView.StationRangeMode = Autodesk.Civil.DatabaseServices.StationRangeType.UserSpecified;
            TheProfileView.StationEnd = endStation;
            ((DBObject)TheProfileView).DowngradeOpen();

            return this;
        }

        public double StartStation
        {
            get { return TheProfileView.StationStart; }
        }

        public ProfileView SetStartStation(double startStation)
        {
            ((DBObject)TheProfileView).UpgradeOpen();
            // Same ordering for the start station: the mode is switched first, then the value is
            // written.
            TheProfileView.StationRangeMode = Autodesk.Civil.DatabaseServices.StationRangeType.UserSpecified;
            TheProfileView.StationStart = startStation;
            ((DBObject)TheProfileView).DowngradeOpen();

            return this;
        }
        #endregion

        #region Creation
        /// <summary>
        /// Creates a ProfileView by alignment.
        /// </summary>
        /// <search>
        /// A command to create a profile view.
        /// </search>
        /// <param name="alignment">The alignment for which to create the new profile view.</param>
        /// <param name="insertionPoint">An insertion point to place the new profile view</param>
        /// <returns name="ProfileView">ProfileView with specified alignment and insertion point.</returns>
        public static ProfileView ByAlignment(Alignment alignment, Autodesk.DesignScript.Geometry.Point insertionPoint)
        {
            // Both inputs are required. A null throws ArgumentNullException before any drawing
            // settings are read.
            ArgumentNullException.ThrowIfNull(alignment, nameof(alignment));
            ArgumentNullException.ThrowIfNull(insertionPoint, nameof(insertionPoint));

            var doc = Civil3DUtility.civilApp.ActiveDocument;
            // Layer and style come from the drawing's default settings for creating profile views.
            // They are resolved once, before construction, so both callbacks share them.
            var layerName = Civil3DUtility.GetDefaultLayerName(Autodesk.Civil.Settings.SettingsObjectLayerType.ProfileView);
            var styleId = doc.Settings.GetSettings<Autodesk.Civil.Settings.SettingsCmdCreateProfileView>().Styles.ProfileViewStyleId.Value;

            return CommonConstruct<ProfileView, Autodesk.Civil.DatabaseServices.ProfileView>(layerName, Document.Current,
                ctx =>
                {
                    // The create callback makes a new view attached to the alignment at the
                    // insertion point, then opens it for write in the context's transaction.
                    var profileViewId = Autodesk.Civil.DatabaseServices.ProfileView.Create(alignment.InternalObjectId, insertionPoint.ToAc());
                    return ctx.Transaction.GetObject(profileViewId, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.ProfileView;
                },
                (ctx, profileView, existing) =>
                {
                    // The update callback reports false when the view is attached to a different
                    // alignment. Otherwise it applies the default style, moves the view to the
                    // insertion point and reports true.
                    if (profileView.AlignmentId != alignment.InternalObjectId)
                        return false;
                    profileView.StyleId = styleId;
                    profileView.Location = insertionPoint.ToAc();
                    return true;
                });
        }

        /// <summary>
        /// Turns the view's geometric extents into a rectangle in the XY plane, with corners
        /// ordered min-min, max-min, max-max, min-max. Example: extents from (0, 0) to (200, 50)
        /// give corners (0,0), (200,0), (200,50) and (0,50).
        /// </summary>
        protected override Geometry DoExportGeometry()
        {
            var extents = TheProfileView.GeometricExtents;

            var pts = new List<Autodesk.DesignScript.Geometry.Point>()
            {
                Autodesk.DesignScript.Geometry.Point.ByCoordinates(extents.MinPoint.X, extents.MinPoint.Y),
                Autodesk.DesignScript.Geometry.Point.ByCoordinates(extents.MaxPoint.X, extents.MinPoint.Y),
                Autodesk.DesignScript.Geometry.Point.ByCoordinates(extents.MaxPoint.X, extents.MaxPoint.Y),
                Autodesk.DesignScript.Geometry.Point.ByCoordinates(extents.MinPoint.X, extents.MaxPoint.Y)
            };

            return Autodesk.DesignScript.Geometry.Rectangle.ByCornerPoints(pts);
        }

        public override string ToString()
        {
            // Shows the view name and its alignment name so separate views can be told apart in
            // Dynamo output.
            return $"ProfileView(Name = {TheProfileView.Name}, Alignment = {TheProfileView.AlignmentName})";
        }
        #endregion
    }
}
