using System;
using Autodesk.AutoCAD.DynamoNodes;
using DynamoServices;

namespace Autodesk.Civil.DynamoNodes
{
    [RegisterForTrace]
    public class SurfaceSlopeLabel : Label
    {
        internal Autodesk.Civil.DatabaseServices.SurfaceSlopeLabel TheSurfaceSlopeLabel =>
            this.AcObject as Autodesk.Civil.DatabaseServices.SurfaceSlopeLabel;

        internal SurfaceSlopeLabel(
          Autodesk.Civil.DatabaseServices.SurfaceSlopeLabel surfaceSlopeLabel,
          bool isDynamoOwned)
          : base(surfaceSlopeLabel, isDynamoOwned)
        {
        }

        /// <summary>
        /// Create a Surface Slope Label using two locations on a surface
        /// </summary>
        /// <param name="surface">The surface the label is attached to</param>
        /// <param name="point1">Location of the start point</param>
        /// <param name="point2">Location of the end point</param>
        /// <param name="labelStyleName">Surface Slope Label Style to use</param>
        /// <returns>Surface Slope Label</returns>
        public static SurfaceSlopeLabel ByTwoPoints(
          Surface surface,
          Autodesk.DesignScript.Geometry.Point point1,
          Autodesk.DesignScript.Geometry.Point point2,
          string labelStyleName = "")
        {
            // This check matters because Create treats a null second point as the one-point form.
            // Without it, ByTwoPoints given a null point2 would quietly build a one-point label
            // instead of failing.
            ArgumentNullException.ThrowIfNull(point2, nameof(point2));
            return SurfaceSlopeLabel.Create(surface, point1, point2, labelStyleName);
        }

        /// <summary>
        /// Create a Surface Slope Label using one point on surface
        /// </summary>
        /// <param name="surface">The surface the label is attached to</param>
        /// <param name="insertionPoint">Location of the point used to create the slope. Slope will be auto-calculated perpendicular to tangent</param>
        /// <param name="labelStyleName">Surface Slope Label Style to use</param>
        /// <returns>Surface Slope Label</returns>
        public static SurfaceSlopeLabel ByPoint(
          Surface surface,
          Autodesk.DesignScript.Geometry.Point insertionPoint,
          string labelStyleName = "")
        {
            return SurfaceSlopeLabel.Create(surface, insertionPoint, null, labelStyleName);
        }

        private static SurfaceSlopeLabel Create(
          Surface surface,
          Autodesk.DesignScript.Geometry.Point location1,
          Autodesk.DesignScript.Geometry.Point location2,
          string labelStyleName)
        {
            ArgumentNullException.ThrowIfNull(surface, nameof(surface));
            ArgumentNullException.ThrowIfNull(location1, nameof(location1));
            // Both points are sampled before the document, layer and style are looked up. Any
            // exception raised here stops creation before a label exists.
            surface.SamplePoint(location1);
            if (location2 != null)
                surface.SamplePoint(location2);
            Autodesk.Civil.ApplicationServices.CivilDocument MyCivDoc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            // With no active Civil document the node returns null rather than throwing.
            if (MyCivDoc == null)
                return null;
            string layer = Civil3DUtility.GetDefaultLayerName(Autodesk.Civil.Settings.SettingsObjectLayerType.Label);
            // An empty or unmatched style name falls back to the slope-label style in the
            // add-surface-slope-label command settings.
            Autodesk.AutoCAD.DatabaseServices.ObjectId objectId = Label.LabelCreationHelper.GetLabelStyleIdOrDefault<Autodesk.Civil.Settings.SettingsCmdAddSurfaceSlopeLabel>(labelStyleName, MyCivDoc.Styles.LabelStyles.SurfaceLabelStyles.SlopeLabelStyles, settings => settings.Styles.SurfaceSlopeLabelStyleId);
            // The first delegate creates a new label. The second decides whether an existing label
            // can be updated in place.
            return Autodesk.AutoCAD.DynamoNodes.Object.CommonConstruct<SurfaceSlopeLabel, Autodesk.Civil.DatabaseServices.SurfaceSlopeLabel>(layer, Autodesk.AutoCAD.DynamoNodes.Document.Current.ModelSpace, ctx =>
          {
              // A null location2 picks the one-point overload, which derives the slope direction
              // itself. Otherwise the two-point overload is used.
              Autodesk.AutoCAD.DatabaseServices.ObjectId id = location2 == null ? Autodesk.Civil.DatabaseServices.SurfaceSlopeLabel.Create(surface.InternalObjectId, location1.ToAc2d(), objectId) : Autodesk.Civil.DatabaseServices.SurfaceSlopeLabel.Create(surface.InternalObjectId, location1.ToAc2d(), location2.ToAc2d(), objectId);
              return ctx.Transaction.GetObject(id, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.SurfaceSlopeLabel;
          }, (ctx, aLabel, existing) =>
            {
                // A label attached to another surface is not updated; returning false rejects it.
                if (aLabel.FeatureId != surface.InternalObjectId)
                    return false;
                aLabel.Location = location1.ToAc2d();
                // In one-point mode Location2 is left untouched, so a reused label keeps its
                // previous second point.
                if (location2 != null)
                    aLabel.Location2 = location2.ToAc2d();
                // The style is reapplied on every update, so changing the style name takes effect
                // without recreating the label.
                aLabel.StyleId = objectId;
                return true;
            });
        }

        /// <summary>String representing the label type</summary>
        public string LabelType => this.TheSurfaceSlopeLabel.SlopeLabelType.ToString();

        /// <summary>First point for the slope</summary>
        public Autodesk.DesignScript.Geometry.Point Point1 => this.TheSurfaceSlopeLabel.Location.ToDyn();

        /// <summary>Second point for the slope</summary>
        public Autodesk.DesignScript.Geometry.Point Point2 => this.TheSurfaceSlopeLabel.Location2.ToDyn();

        /// <summary>
        /// Changes the location of the first point
        /// </summary>
        /// <param name="point1">New point location</param>
        /// <returns>Modified surface slope label</returns>
        public SurfaceSlopeLabel SetPoint1(Autodesk.DesignScript.Geometry.Point point1)
        {
            // The label is opened for write only for this assignment and then returned to read.
            this.TheSurfaceSlopeLabel.UpgradeOpen();
            this.TheSurfaceSlopeLabel.Location = point1.ToAc2d();
            this.TheSurfaceSlopeLabel.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Changes the location of the second point
        /// </summary>
        /// <param name="point2">New point location</param>
        /// <returns>Modified surface slope label</returns>
        public SurfaceSlopeLabel SetPoint2(Autodesk.DesignScript.Geometry.Point point2)
        {
            // Same write-then-read pattern as SetPoint1, applied to the second point.
            this.TheSurfaceSlopeLabel.UpgradeOpen();
            this.TheSurfaceSlopeLabel.Location2 = point2.ToAc2d();
            this.TheSurfaceSlopeLabel.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// The surface name comes from the attached object cast to Surface.
        /// </summary>
        public override string ToString() => string.Format("SurfaceSlopeLabel(Style = {0}, Type = {1}, Surface = {2})", this.TheLabel.StyleName, this.LabelType, (this.ObjectAttachedTo as Surface).Name);
    }
}
