/*
 * Wraps a Civil 3D label as a Dynamo node, so graphs can read its style, rotation, flip, pin, drag
 * and marker state, its text components and its overrides, and can change them. Each setter calls
 * UpgradeOpen on the label, writes one or more properties, calls DowngradeOpen and then returns
 * the same node, so calls can be chained. Text components are found by name through the shared
 * GetTextComponentId lookup. The static helpers resolve style ids from a name. A blank name falls
 * back to a settings default or to the first style, and an unknown name throws.
 */
namespace Autodesk.Civil.DynamoNodes
{
    using System;
    using System.Collections.Generic;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.DynamoApp.Services;
    using Autodesk.AutoCAD.DynamoNodes;
    using Autodesk.AutoCAD.Geometry;
    using Autodesk.Civil.ApplicationServices;
    using Autodesk.Civil.DatabaseServices;
    using Autodesk.Civil.DatabaseServices.Styles;
    using Autodesk.Civil.DynamoNodes.Resources;
    using Autodesk.Civil.Settings;
    using Autodesk.DesignScript.Geometry;
    using Autodesk.DesignScript.Runtime;
    using Dynamo.Graph.Nodes;
    using DynamoServices;

    using AutoCADNodes = Autodesk.AutoCAD.DynamoNodes;
    using CivLabel = Autodesk.Civil.DatabaseServices.Label;
    using Entity = Autodesk.AutoCAD.DatabaseServices.Entity;
    using DynGeometry = Autodesk.DesignScript.Geometry;

    /// <summary>
    /// Every member reaches the Civil 3D object through TheLabel, which is the base AcObject cast
    /// to a Civil label, or null if it is another type.
    /// </summary>
    [RegisterForTrace]
    public class Label : AutoCADNodes.Object
    {
        /// <summary>
        /// Uses an "as" cast, so an AcObject of another type gives null here instead of throwing.
        /// </summary>
        internal CivLabel TheLabel => this.AcObject as CivLabel;

        internal Label(CivLabel label, bool isDynamoOwned) : base(label, isDynamoOwned) { }

        /// <summary>
        /// The dictionary keys must match the MultiReturn names exactly, because Dynamo splits the
        /// result into output ports by key.
        /// </summary>
        [NodeCategory("Query")]
        [MultiReturn(new[] { "Allows Dimension Anchors", "Allows Dragging", "Allows Flipping", "Allows Leader Attachment", "Allows Marker", "Allows Pinning", "Allows Reversing", "Allows Rotation" })]
        public Dictionary<string, bool> AllowedBehaviors()
        {
            // "Allows Marker" is read from AllowsAnchorMarker and "Allows Rotation" from
            // CanRotate, so these two keys differ from the property names they report.
            return new Dictionary<string, bool>
            {
                { "Allows Dimension Anchors", this.TheLabel.AllowsDimensionAnchors },
                { "Allows Dragging", this.TheLabel.AllowsDragging },
                { "Allows Flipping", this.TheLabel.AllowsFlipping },
                { "Allows Leader Attachment", this.TheLabel.AllowsLeaderAttachment },
                { "Allows Marker", this.TheLabel.AllowsAnchorMarker },
                { "Allows Pinning", this.TheLabel.AllowsPinning },
                { "Allows Reversing", this.TheLabel.AllowsReversing },
                { "Allows Rotation", this.TheLabel.CanRotate },
            };
        }

        /// <summary>
        /// Throws when no text or reference text component has this name, instead of passing
        /// ObjectId.Null on to the label.
        /// </summary>
        public bool IsTextComponentOverridden(string textComponent)
        {
            var labelComponentId = this.GetTextComponentId(textComponent);
            if (labelComponentId == ObjectId.Null)
                throw new InvalidOperationException("Text component not found.");

            return this.TheLabel.IsTextComponentOverriden(labelComponentId);
        }

        /// <summary>
        /// Returns the first component whose name matches in the order GetTextComponentIds yields
        /// them, or ObjectId.Null if none does. Only plain text and reference text components can
        /// match; text-for-each components are never returned.
        /// </summary>
        private ObjectId GetTextComponentId(string textComponent)
        {
            foreach (ObjectId labelComponentId in this.TheLabel.GetTextComponentIds())
            {
                // A component that is a plain text component but has another name is skipped at
                // once, without a second lookup as a reference component.
                LabelStyleTextComponent labelStyleComponent = labelComponentId.GetObject(OpenMode.ForRead) as LabelStyleTextComponent;
                if (labelStyleComponent is not null)
                {
                    if (labelStyleComponent.Name != textComponent)
                        continue;

                    return labelComponentId;
                }

                // The same id is opened again, this time cast to a reference text component,
                // because the earlier cast gave null.
                LabelStyleReferenceTextComponent referenceGeneralTextComponents =
                    labelComponentId.GetObject(OpenMode.ForRead) as LabelStyleReferenceTextComponent;

                if (referenceGeneralTextComponents is not null && referenceGeneralTextComponents.Name == textComponent)
                {
                    return labelComponentId;
                }
            }

            return ObjectId.Null;
        }

        [NodeCategory("Query")]
        [MultiReturn(new[] { "Text Components", "Reference Text Components", "Text For Each Components" })]
        public Dictionary<string, List<string>> TextComponents()
        {
            var result = new List<string>();
            var refResult = new List<string>();
            var tfeResult = new List<string>();

            foreach (var labelComponentId in this.TheLabel.GetTextComponentIds())
            {
                var labelComponent = labelComponentId.GetObject(OpenMode.ForRead);

                if (labelComponent is LabelStyleTextComponent labelStyleComponent)
                {
                    result.Add(labelStyleComponent.Name);
                    continue;
                }

                if (labelComponent is LabelStyleReferenceTextComponent referenceGeneralTextComponents)
                {
                    refResult.Add(referenceGeneralTextComponents.Name);
                    continue;
                }

                if (labelComponent is LabelStyleTextForEachComponent lsTFEComponent)
                {
                    tfeResult.Add(lsTFEComponent.Name);
                }
            }

            return new Dictionary<string, List<string>>
            {
                { "Text Components", result },
                { "Reference Text Components", refResult },
                { "Text For Each Components", tfeResult }
            };
        }

        /// <summary>
        /// The label stores the angle in radians. The getter converts it with ToDeg and SetRotation
        /// converts the input back with ToRad.
        /// </summary>
        public double Rotation => this.TheLabel.RotationAngle.ToDeg();

        public Label SetRotation(double rotation)
        {
            // The label is normally open for read, so it must be upgraded before any property is
            // written and downgraded afterwards. Every setter in this class follows this pattern.
            this.TheLabel.UpgradeOpen();
            this.TheLabel.RotationAngle = rotation.ToRad();
            this.TheLabel.DowngradeOpen();
            return this;
        }
        
        public bool IsFlipped => this.TheLabel.Flipped;

        public Label SetFlipped(bool flipped)
        {
            this.TheLabel.UpgradeOpen();
            this.TheLabel.Flipped = flipped;
            this.TheLabel.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Both flags are independent. Passing false for both still upgrades and downgrades the
        /// label but changes nothing.
        /// </summary>
        public Label Reset(bool resetLocation, bool resetProperties)
        {
            this.TheLabel.UpgradeOpen();

            if (resetLocation)
                this.TheLabel.ResetLocation();

            if (resetProperties)
                this.TheLabel.ResetProperties();

            this.TheLabel.DowngradeOpen();
            return this;
        }

        public bool IsDragged => this.TheLabel.Dragged;

        /// <summary>
        /// Offsets are measured from the anchor point, not from the current label location. For
        /// example, an anchor at (100, 50, 0) with offsets 5 and -2 puts the label at (105, 48, 0).
        /// Unlike SetLabelLocation, this does not check AllowsDragging.
        /// </summary>
        public Label SetDraggedOffset(double offsetX, double offsetY, double offsetZ = 0d)
        {
            Vector3d vector = new(offsetX, offsetY, offsetZ);
            var locationToSet = TheLabel.AnchorInfo.Location + vector;

            this.TheLabel.UpgradeOpen();
            this.TheLabel.LabelLocation = locationToSet;
            this.TheLabel.DowngradeOpen();
            return this;
        }

        public DynGeometry.Point LabelLocation => TheLabel.LabelLocation.ToDyn();

        public DynGeometry.Point InsertionPoint => TheLabel.AnchorInfo.Location.ToDyn();

        /// <summary>
        /// Moves the whole label by the vector from the current anchor to the new point, so the
        /// label location shifts by the same amount. For example, moving an anchor at (10, 10, 0)
        /// to (12, 15, 0) applies a displacement of (2, 5, 0).
        /// </summary>
        public Label SetInsertionPoint(DynGeometry.Point insertionPoint)
        {
            var adjustVector = insertionPoint.ToAc() - this.TheLabel.AnchorInfo.Location;
            this.TheLabel.UpgradeOpen();
            this.TheLabel.TransformBy(Matrix3d.Displacement(adjustVector));
            this.TheLabel.DowngradeOpen();
            return this;
        }

        public AutoCADNodes.Object ObjectAttachedTo
        {
            get
            {
                // Gives null when the FeatureId does not resolve to an AutoCAD Entity.
                var obj = this.TheLabel.FeatureId.GetAutoCADObjectById() as Entity;
                return obj is not null ? obj.CreateDynamoObject() : null;
            }
        }

        /// <summary>
        ///     Sets the label's location.
        /// </summary>
        public Label SetLabelLocation(DynGeometry.Point location)
        {
            // Labels that do not allow dragging are returned unchanged, with no error.
            if (!TheLabel.AllowsDragging)
                return this;

            this.TheLabel.UpgradeOpen();
            this.TheLabel.LabelLocation = location.ToAc();
            this.TheLabel.DowngradeOpen();
            return this;
        }

        /// <summary>
        ///     Sets the label pinned state.
        /// </summary>
        public Label SetPinned(bool pinned)
        {
            // As with dragging, a label that does not allow pinning is returned unchanged, with no
            // error.
            if (!TheLabel.AllowsPinning)
                return this;

            this.TheLabel.UpgradeOpen();
            this.TheLabel.Pinned = pinned;
            this.TheLabel.DowngradeOpen();
            return this;
        }

        /// <summary>
        ///     Gets the label pinned state.
        /// </summary>
        public bool IsPinned => TheLabel.Pinned;

        /// <summary>
        ///     Gets the label reversed state.
        /// </summary>
        public bool IsReversed => TheLabel.Reversed;

        /// <summary>
        ///     Sets the label reversed state.
        /// </summary>
        public Label SetReversed(bool reversed)
        {
            this.TheLabel.UpgradeOpen();
            this.TheLabel.Reversed = reversed;
            this.TheLabel.DowngradeOpen();
            return this;
        }

        /// <summary>
        ///     Gets the marker rotation in degrees.
        /// </summary>
        public double MarkerRotation => TheLabel.AnchorMarkerRotationAngle.ToDeg();

        /// <summary>
        ///     Sets the marker rotation in degrees.
        /// </summary>
        public Label SetMarkerRotation(double markerRotation)
        {
            this.TheLabel.UpgradeOpen();
            this.TheLabel.AnchorMarkerRotationAngle = markerRotation.ToRad();
            this.TheLabel.DowngradeOpen();
            return this;
        }

        /// <summary>
        ///     Gets the marker style name (or null if there is no marker style).
        /// </summary>
        public string MarkerStyle
        {
            get
            {
                // The DocumentContext supplies the transaction used to open the marker style, and
                // it is disposed when the getter returns.
                using (var ctx = new DocumentContext(this.TheLabel.Database))
                {
                    // A label with no anchor marker style reports null instead of a name.
                    if (TheLabel.AnchorMarkerStyleId == ObjectId.Null)
                        return null;

                    using (MarkerStyleBase style = (MarkerStyleBase)ctx.Transaction.GetObject(TheLabel.AnchorMarkerStyleId, OpenMode.ForRead))
                        return style.Name;
                }
            }
        }

        /// <summary>
        ///     Sets the marker style (if markerStyleName is null or an empty string no marker style is set).
        /// </summary>
        public virtual Label SetMarkerStyle(string markerStyleName)
        {
            // With no active Civil document, this returns null instead of the label, which ends
            // any chain of calls.
            Autodesk.Civil.ApplicationServices.CivilDocument civilDoc = CivilApplication.ActiveDocument;
            if (civilDoc is null)
                return null;

            ObjectId markerStyleId = ObjectId.Null;
            // A null, empty or whitespace name leaves markerStyleId as ObjectId.Null, which clears
            // the marker style. An unknown name throws before the label is opened for write.
            if (!string.IsNullOrWhiteSpace(markerStyleName))
            {
                if (!civilDoc.Styles.MarkerStyles.Contains(markerStyleName))
                    throw new InvalidOperationException(string.Format(Resources.Resources.Style_0_not_found, markerStyleName));

                markerStyleId = civilDoc.Styles.MarkerStyles[markerStyleName];
            }

            this.TheLabel.UpgradeOpen();
            this.TheLabel.AnchorMarkerStyleId = markerStyleId;
            this.TheLabel.DowngradeOpen();
            return this;
        }

        /// <summary>
        ///     Gets the label style name.
        /// </summary>
        public string LabelStyle => this.TheLabel.StyleName;

        /// <summary>
        ///     Sets the label style.
        /// </summary>
        public virtual Label SetLabelStyle(string labelStyleName)
        {
            using (var ctx = new DocumentContext(this.TheLabel.Database))
            {
                // Only styles that are applicable to this label are searched, so a valid style of
                // another label type is reported as not found.
                LabelStyleCollection labelStyles = this.TheLabel.ApplicableLabelStyleIds;
                ObjectId labelStyleId = Civil3DUtility.GetLabelStyleByName(ctx, labelStyles, labelStyleName);
                if (labelStyleId == ObjectId.Null)
                    throw new InvalidOperationException(string.Format(Resources.Resources.Style_0_not_found, labelStyleName));

                this.TheLabel.UpgradeOpen();
                this.TheLabel.StyleId = labelStyleId;
                this.TheLabel.DowngradeOpen();
                return this;
            }
        }

        /// <summary>
        ///     Gets the overridden text by component name.
        /// </summary>
        public string OverriddenTextByComponent(string textComponent)
        {
            // Resolves the component by name with the same lookup used by the setters, then asks
            // the label for that component's override text.
            var labelComponentId = this.GetTextComponentId(textComponent);
            return this.TheLabel.GetTextComponentOverride(labelComponentId);
        }

        /// <summary>
        ///     Sets the text component override.
        /// </summary>
        public Label SetTextComponentOverride(string textComponent, string textOverride)
        {
            var labelComponentId = this.GetTextComponentId(textComponent);
            this.TheLabel.UpgradeOpen();
            this.TheLabel.SetTextComponentOverride(labelComponentId, textOverride);
            this.TheLabel.DowngradeOpen();
            return this;
        }

        /// <summary>
        ///     Gets the referenced object by component name.
        /// </summary>
        public AutoCADNodes.Object ReferencedObjectByComponent(string referenceTextComponent)
        {
            // Gives null both when the component has no target and when the target does not
            // resolve to an AutoCAD Entity.
            var labelComponentId = this.GetTextComponentId(referenceTextComponent);
            ObjectId targetId = this.TheLabel.GetReferenceTextTarget(labelComponentId);

            if (targetId != ObjectId.Null)
            {
                using (new DocumentContext(Document.Current.AcDocument))
                {
                    var ent = targetId.GetAutoCADObjectById() as Entity;
                    if (ent is not null)
                        return ent.CreateDynamoObject();
                }
            }

            return null;
        }

        /// <summary>
        ///     Sets the referenced object.
        /// </summary>
        public Label SetReferencedObject(string referenceTextComponent, AutoCADNodes.Object @object)
        {
            var labelComponentId = this.GetTextComponentId(referenceTextComponent);
            this.TheLabel.UpgradeOpen();
            // The target is given by the node's InternalObjectId, so the node must wrap an object
            // that already exists in the drawing.
            this.TheLabel.SetReferenceTextTarget(labelComponentId, @object.InternalObjectId);
            this.TheLabel.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Only general segment labels carry a ratio. For any other label this gives null.
        /// </summary>
        public double? Ratio =>
            this.TheLabel is Autodesk.Civil.DatabaseServices.GeneralSegmentLabel label ? label.Ratio : null;

        /// <summary>
        /// For a label that is not a general segment label, the value is ignored and the label is
        /// returned unchanged, although it is still upgraded and downgraded.
        /// </summary>
        public Label SetRatio(double ratio)
        {
            this.TheLabel.UpgradeOpen();
            if (this.TheLabel is Autodesk.Civil.DatabaseServices.GeneralSegmentLabel labelWithRatio)
                labelWithRatio.Ratio = ratio;
            this.TheLabel.DowngradeOpen();
            return this;
        }

        [SupressImportIntoVM]
        internal static ObjectId GetNestedLabelStyleId(LabelStyleCollection styleCollection, string styleName)
        {
            var currentStyleId = ObjectId.Null;

            if (styleCollection is not null)
            {
                using (var ctx = new DocumentContext(Document.Current.AcDocument))
                {
                    var stack = new Stack<ObjectId>(styleCollection);
                    while (stack.Count > 0)
                    {
                        var styleId = stack.Pop();
                        // Every popped id is opened as a LabelStyle through the context
                        // transaction, whether or not its name matches.
                        LabelStyle currentStyle = (LabelStyle)ctx.Transaction.GetObject(styleId, OpenMode.ForRead);

                        if (currentStyle.Name == styleName)
                        {
                            currentStyleId = styleId;
                            break;
                        }

                        for (int i = 0; i < currentStyle.ChildrenCount; i++)
                        {
                            stack.Push(currentStyle[i]);
                        }
                    }
                }
            }
            return currentStyleId;
        }

        public override string ToString() =>
            $"Label(Style = {this.TheLabel.StyleName})";

        [SupressImportIntoVM]
        private protected static class LabelCreationHelper
        {
            /// <summary>
            /// With a blank name, this uses the style that the command settings of type T name as
            /// default. If that is null, it uses the first style in the collection, and it throws
            /// if the collection is empty. A given name is looked up through the nested search and
            /// throws if missing.
            /// </summary>
            internal static ObjectId GetLabelStyleIdOrDefault<T>(string labelStyleName, LabelStyleCollection styleCollection, Func<T, PropertyObjectId> getStyleIdFunc)
				where T : SettingsAmbient
			{
				Autodesk.Civil.ApplicationServices.CivilDocument doc = CivilApplication.ActiveDocument;
                var labelStyleId = ObjectId.Null;
                
                if (string.IsNullOrWhiteSpace(labelStyleName))
                {
                    T dimStyles = doc.Settings.GetSettings<T>();
                    labelStyleId = getStyleIdFunc(dimStyles).Value;

                    if (labelStyleId == ObjectId.Null)
                    {
                        if (styleCollection.Count > 0)
                            labelStyleId = styleCollection[0];
                        else
                            throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_NO_LABEL_STYLES);
                    }
                }
                else
                {
                    labelStyleId = GetNestedLabelStyleId(styleCollection, labelStyleName);
                    if (labelStyleId == ObjectId.Null)
                        throw new InvalidOperationException(string.Format(Resources.Resources.Style_0_not_found, labelStyleName));
                }

                return labelStyleId;
            }

            /// <summary>
            /// With a blank name and allowNull set, this returns ObjectId.Null, meaning no marker.
            /// With allowNull cleared, it takes the first marker style or throws if there are none.
            /// A given name must exist among the document's marker styles or the method throws.
            /// </summary>
            internal static ObjectId GetMarkerStyleId(string markerStyleName, bool allowNull = true)
            {
                Autodesk.Civil.ApplicationServices.CivilDocument doc = CivilApplication.ActiveDocument;
                MarkerStyleCollection markerStyles = doc.Styles.MarkerStyles;
                ObjectId markerStyleId = ObjectId.Null;

                if (string.IsNullOrWhiteSpace(markerStyleName))
                {
                    if (allowNull)
                        return markerStyleId;

                    if (markerStyles.Count > 0)
                        markerStyleId = markerStyles[0];
                    else
                        throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_NO_MARKER_STYLES);
                }
                else
                {
                    if (markerStyles.Contains(markerStyleName))
                    {
                        markerStyleId = doc.Styles.MarkerStyles[markerStyleName];
                    }
                    else
                    {
                        throw new InvalidOperationException(string.Format(Resources.Resources.Style_0_not_found, markerStyleName));
                    }
                }

                return markerStyleId;
            }
        }
    }
}
