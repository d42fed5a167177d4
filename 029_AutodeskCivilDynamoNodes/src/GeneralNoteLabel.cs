namespace Autodesk.Civil.DynamoNodes
{
    #region references

    using System;
    using Autodesk.AutoCAD.DynamoNodes;
    using ACCD = Autodesk.Civil.DatabaseServices;
    using ACSC = Autodesk.Civil.Settings;
    using ADDS = Autodesk.AutoCAD.DatabaseServices;
    using ADNGeom = Autodesk.DesignScript.Geometry;

    #endregion

    /// <summary>
    ///     Represents an note label.
    /// </summary>
    [DynamoServices.RegisterForTrace]
    public class GeneralNoteLabel : Autodesk.Civil.DynamoNodes.Label
    {
        #region constructor overrides

        /// <summary>
        /// Stores the new NoteLabel in the AcObject property.
        /// </summary>
        /// <param name="noteLabel">The new NoteLabel.</param>
        /// <param name="isDynamoOwned">True if the object is owned by Dynamo.</param>
        internal GeneralNoteLabel(ACCD.NoteLabel noteLabel, bool isDynamoOwned)
            : base(noteLabel, isDynamoOwned)
        {
        }

        #endregion

        internal ACCD.NoteLabel TheNoteLabel
        {
            get { return AcObject as ACCD.NoteLabel; }
        }

        /// <summary>
        ///   Creates a new NoteLabel.
        /// </summary>
        /// <param name="insertionPoint">The point at which the label is inserted.</param>
        /// <param name="labelStyleName">The name of the label style to use to create the new label. If not specified, the command setting for the drawing will be used.</param>
        /// <param name="markerStyleName">The name of the marker style to use to create the new marker. If not specified, the marker will not use a style.</param>
        /// <returns>The NoteLabel.</returns>
        /// <search>
        ///     civil3d,label,note,geometry
        /// </search>
        public static GeneralNoteLabel ByPoint(ADNGeom.Point insertionPoint, string labelStyleName = "", string markerStyleName = "")
        {
            ArgumentNullException.ThrowIfNull(insertionPoint, nameof(insertionPoint));

            var doc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            if (doc == null)
                return null;

            // Note labels have their own default layer, separate from alignment and segment
            // labels.
            var layerName = Civil3DUtility.GetDefaultLayerName(ACSC.SettingsObjectLayerType.sobjLayerGeneralNoteLabel);

            // A blank style name falls back to the note label style in the drawing's general
            // settings.
            var labelStyleId = LabelCreationHelper.GetLabelStyleIdOrDefault<ACSC.SettingsCmdAddNoteLabel>(
                labelStyleName, 
                doc.Styles.LabelStyles.GeneralNoteLabelStyles,
                (settings) => (settings as ACSC.SettingsGeneral).Styles.NoteLabelStyleId);

            // Unlike the station-offset label, a blank marker name is not turned into Null here;
            // the id from this lookup is always assigned.
            var markerStyleId = LabelCreationHelper.GetMarkerStyleId(markerStyleName, true);

            var db = Autodesk.AutoCAD.DynamoNodes.Document.Current.AcDocument.Database;
            var container = Autodesk.AutoCAD.DynamoNodes.Document.Current.ModelSpace;

            return CommonConstruct<GeneralNoteLabel, ACCD.NoteLabel>(
                layerName,
                container,
                ctx =>
                {
                    // The note label is created in the drawing database at the full 3D insertion
                    // point, with no host object.
                    ADDS.ObjectId labelId = ACCD.NoteLabel.Create(db, insertionPoint.ToAc());
                    return ctx.Transaction.GetObject(labelId, ADDS.OpenMode.ForWrite) as ACCD.NoteLabel;
                },
                (ctx, aLabel, existing) =>
                {
                    aLabel.StyleId = labelStyleId;
                    aLabel.AnchorMarkerStyleId = markerStyleId;

                    // A reused label is moved by the difference between the requested point and
                    // its current anchor. Example: anchor (10,5,0) and point (12,8,0) give a
                    // displacement of (2,3,0).
                    if (aLabel.AnchorInfo.Location != insertionPoint.ToAc())
                    {
                        Autodesk.AutoCAD.Geometry.Vector3d v = insertionPoint.ToAc() - aLabel.AnchorInfo.Location;
                        // Displacing with TransformBy moves the whole label by the offset, rather
                        // than setting a single location value.
                        aLabel.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(v));
                    }

                    return true;
                });
        }

        #region overrides

        /// <summary>
        ///     Returns a string representation of the NoteLabel.
        /// </summary>
        /// <returns>A string representation of a NoteLabel.</returns>
        public override string ToString()
        {
            return "GeneralNoteLabel(Style = " + TheLabel.StyleName + ")";
        }

        #endregion
    }
}
