using System;
using Autodesk.AutoCAD.DynamoNodes;
using DynamoServices;

namespace Autodesk.Civil.DynamoNodes
{
    [RegisterForTrace]
    public class SurfaceSpotElevationLabel : Label
    {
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
            // Surface and point are checked and the point sampled before anything is looked up or
            // created.
            ArgumentNullException.ThrowIfNull((object)surface, nameof(surface));
            ArgumentNullException.ThrowIfNull((object)insertionPoint, nameof(insertionPoint));
            surface.SamplePoint(insertionPoint);
            Autodesk.Civil.ApplicationServices.CivilDocument MyCivDoc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            // With no active Civil document the node returns null instead of throwing.
            if ((Autodesk.AutoCAD.Runtime.DisposableWrapper)MyCivDoc == (Autodesk.AutoCAD.Runtime.DisposableWrapper)null)
                return (SurfaceSpotElevationLabel)null;
            string layer = Civil3DUtility.GetDefaultLayerName(Autodesk.Civil.Settings.SettingsObjectLayerType.Label);
            // An empty or unmatched style name falls back to the spot-elevation style in the
            // add-spot-elevation command settings.
            Autodesk.AutoCAD.DatabaseServices.ObjectId objectId1 = Label.LabelCreationHelper.GetLabelStyleIdOrDefault<Autodesk.Civil.Settings.SettingsCmdAddSurfaceSpotElevLabel>(labelStyleName, MyCivDoc.Styles.LabelStyles.SurfaceLabelStyles.SpotElevationLabelStyles, (Func<Autodesk.Civil.Settings.SettingsCmdAddSurfaceSpotElevLabel, PropertyObjectId>)(settings => settings.Styles.SurfaceSpotElevationLabelStyleId));
            // The marker id is resolved even when markerStyleName is blank. A new label is always
            // created with this id.
            Autodesk.AutoCAD.DatabaseServices.ObjectId objectId2 = Label.LabelCreationHelper.GetMarkerStyleId(markerStyleName, false);
            return Autodesk.AutoCAD.DynamoNodes.Object.CommonConstruct<SurfaceSpotElevationLabel, Autodesk.Civil.DatabaseServices.SurfaceElevationLabel>(layer, Autodesk.AutoCAD.DynamoNodes.Document.Current.ModelSpace, (Func<Autodesk.AutoCAD.DynamoApp.Services.DocumentContext, Autodesk.Civil.DatabaseServices.SurfaceElevationLabel>)(ctx =>
          {
              Autodesk.AutoCAD.DatabaseServices.ObjectId id = Autodesk.Civil.DatabaseServices.SurfaceElevationLabel.Create(surface.InternalObjectId, insertionPoint.ToAc2d(), objectId1, objectId2);
              return ctx.Transaction.GetObject(id, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.SurfaceElevationLabel;
          }), (Func<Autodesk.AutoCAD.DynamoApp.Services.DocumentContext, Autodesk.Civil.DatabaseServices.SurfaceElevationLabel, bool, bool>)((ctx, aLabel, existing) =>
            {
                // Labels on a different surface are not reused.
                if (aLabel.FeatureId != surface.InternalObjectId)
                    return false;
                aLabel.Location = insertionPoint.ToAc2d();
                aLabel.StyleId = objectId1;
                // On reuse, a blank marker name clears the anchor marker instead of applying the
                // resolved id. A freshly created label still gets objectId2.
                aLabel.AnchorMarkerStyleId = string.IsNullOrWhiteSpace(markerStyleName) ? Autodesk.AutoCAD.DatabaseServices.ObjectId.Null : objectId2;
                return true;
            }));
        }

        /// <summary>
        /// The surface name comes from the attached object cast to Surface.
        /// </summary>
        public override string ToString() => string.Format("SurfaceSpotElevationLabel(Style = {0}, Surface = {1})", (object)this.TheLabel.StyleName, (object)(this.ObjectAttachedTo as Surface).Name);
    }
}
