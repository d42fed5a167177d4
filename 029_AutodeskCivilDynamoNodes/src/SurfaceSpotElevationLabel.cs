/*
 * Places or updates a Civil 3D spot elevation label on a surface at a given point and wraps it for
 * Dynamo. ByPoint checks its inputs, samples the surface at the point, and resolves the label
 * style, marker style and default label layer. It then passes two callbacks to CommonConstruct:
 * one creates a new label in model space and opens it for write, the other updates a label being
 * reused, but only if that label belongs to the same surface. Without an active Civil document it
 * returns null and creates nothing.
 */
using System;
using Autodesk.AutoCAD.DynamoNodes;
using DynamoServices;

namespace Autodesk.Civil.DynamoNodes
{
    [RegisterForTrace]
    public class SurfaceSpotElevationLabel : Label
    {
        /// <summary>
        /// Typed view of AcObject; the as-cast gives null for any other object type.
        /// </summary>
        internal Autodesk.Civil.DatabaseServices.SurfaceElevationLabel TheSurfaceElevationLabel =>
            this.AcObject as Autodesk.Civil.DatabaseServices.SurfaceElevationLabel;

        internal SurfaceSpotElevationLabel(
          Autodesk.Civil.DatabaseServices.SurfaceElevationLabel surfaceElevationLabel,
          bool isDynamoOwned)
          : base(surfaceElevationLabel, isDynamoOwned)
        {
        }

        /// <summary>
        /// Create a Surface Spot Elevation label using a location
        /// </summary>
        /// <param name="surface">The surface the label is attached to</param>
        /// <param name="insertionPoint">Location of the point</param>
        /// <param name="labelStyleName">Surface Spot Elevation Label Style to use</param>
        /// <param name="markerStyleName">Marker style to use</param>
        /// <returns>Surface Spot Elevation Label</returns>
        public static SurfaceSpotElevationLabel ByPoint(
          Surface surface,
          Autodesk.DesignScript.Geometry.Point insertionPoint,
          string labelStyleName = "",
          string markerStyleName = "")
        {
            ArgumentNullException.ThrowIfNull(surface, nameof(surface));
            ArgumentNullException.ThrowIfNull(insertionPoint, nameof(insertionPoint));
            // The surface is sampled at the insertion point before any document, style or database
            // work.
            surface.SamplePoint(insertionPoint);
            Autodesk.Civil.ApplicationServices.CivilDocument MyCivDoc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            if (MyCivDoc == null)
                return null;
            string layer = Civil3DUtility.GetDefaultLayerName(Autodesk.Civil.Settings.SettingsObjectLayerType.Label);
            // The helper gets the requested name, the spot elevation style collection and a
            // selector for the command settings' default style id; an empty name is the default
            // argument.
            Autodesk.AutoCAD.DatabaseServices.ObjectId labelStyleId = Label.LabelCreationHelper.GetLabelStyleIdOrDefault<Autodesk.Civil.Settings.SettingsCmdAddSurfaceSpotElevLabel>(labelStyleName, MyCivDoc.Styles.LabelStyles.SurfaceLabelStyles.SpotElevationLabelStyles, settings => settings.Styles.SurfaceSpotElevationLabelStyleId);
            // Resolved once outside the callbacks, so the create and update paths share the same
            // marker id.
            Autodesk.AutoCAD.DatabaseServices.ObjectId markerStyleId = Label.LabelCreationHelper.GetMarkerStyleId(markerStyleName, false);
            // Both callbacks capture the same surface, point and style ids, so a reused label ends
            // up with the same settings as a new one except for the marker rule below.
            return Autodesk.AutoCAD.DynamoNodes.Object.CommonConstruct<SurfaceSpotElevationLabel, Autodesk.Civil.DatabaseServices.SurfaceElevationLabel>(layer, Autodesk.AutoCAD.DynamoNodes.Document.Current.ModelSpace, ctx =>
          {
              Autodesk.AutoCAD.DatabaseServices.ObjectId id = Autodesk.Civil.DatabaseServices.SurfaceElevationLabel.Create(surface.InternalObjectId, insertionPoint.ToAc2d(), labelStyleId, markerStyleId);
              return ctx.Transaction.GetObject(id, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.SurfaceElevationLabel;
          }, (ctx, aLabel, existing) =>
            {
                // Returning false rejects reuse of a label attached to a different surface.
                if (aLabel.FeatureId != surface.InternalObjectId)
                    return false;
                aLabel.Location = insertionPoint.ToAc2d();
                aLabel.StyleId = labelStyleId;
                // On reuse, a blank marker name clears the anchor marker instead of applying the
                // resolved id. A freshly created label still gets markerStyleId.
                aLabel.AnchorMarkerStyleId = string.IsNullOrWhiteSpace(markerStyleName) ? Autodesk.AutoCAD.DatabaseServices.ObjectId.Null : markerStyleId;
                return true;
            });
        }

        /// <summary>
        /// The attached object is cast to Surface to read its name; a null cast result would throw
        /// here.
        /// </summary>
        public override string ToString() => string.Format("SurfaceSpotElevationLabel(Style = {0}, Surface = {1})", this.TheLabel.StyleName, (this.ObjectAttachedTo as Surface).Name);
    }
}
