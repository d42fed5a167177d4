using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using AcDB = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [DynamoServices.RegisterForTrace]
    public class MText : Object
    {
        /// <summary>
        /// This is null when the wrapped AutoCAD object is not an MText, and every member below
        /// assumes it is not null.
        /// </summary>
        internal AcDB.MText TheMText => AcObject as AcDB.MText;

        internal MText(AcDB.MText acMText, bool isDynamoOwned) : base(acMText, isDynamoOwned)
        {
        }

        /// <summary>
        /// These are the allowed vertical words for Create. They are case-sensitive, unlike the
        /// parse in ByContentsPoint.
        /// </summary>
        private static readonly HashSet<string> verticalAttachmentSet = new() {
            "Top",
            "Middle",
            "Bottom"
        };

        private static readonly HashSet<string> horizontalAttachmentSet = new() {
            "Left",
            "Center",
            "Right"
        };

        /// <summary>
        /// This is used only by GetTextModeEnums. The keys are a vertical word followed by a
        /// horizontal word.
        /// </summary>
        private static readonly Dictionary<string, AttachmentPoint> dict = new() {
            { "TopLeft",AttachmentPoint.TopLeft },
            { "TopCenter",AttachmentPoint.TopCenter },
            { "TopRight",AttachmentPoint.TopRight },
            { "MiddleLeft",AttachmentPoint.MiddleLeft },
            { "MiddleCenter",AttachmentPoint.MiddleCenter },
            { "MiddleRight",AttachmentPoint.MiddleRight },
            { "BottomLeft",AttachmentPoint.BottomLeft },
            { "BottomCenter",AttachmentPoint.BottomCenter },
            { "BottomRight",AttachmentPoint.BottomRight }
        };

        /// <summary>
        /// These are the localized descriptions for each attachment point. Justification() looks
        /// its key up directly and throws if the attachment has no entry.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static readonly ImmutableDictionary<object, string> MTextJustification =
        new Dictionary<object, string>
        {
            {AttachmentPoint.TopLeft, Resources.Resources.MTEXT_JUSTIFICATION_TOP_LEFT },
            {AttachmentPoint.TopCenter, Resources.Resources.MTEXT_JUSTIFICATION_TOP_CENTER },
            {AttachmentPoint.TopRight, Resources.Resources.MTEXT_JUSTIFICATION_TOP_RIGHT },
            {AttachmentPoint.MiddleLeft, Resources.Resources.MTEXT_JUSTIFICATION_MIDDLE_LEFT },
            {AttachmentPoint.MiddleCenter, Resources.Resources.MTEXT_JUSTIFICATION_MIDDLE_CENTER },
            {AttachmentPoint.MiddleRight, Resources.Resources.MTEXT_JUSTIFICATION_MIDDLE_RIGHT },
            {AttachmentPoint.BottomLeft, Resources.Resources.MTEXT_JUSTIFICATION_BOTTOM_LEFT },
            {AttachmentPoint.BottomCenter, Resources.Resources.MTEXT_JUSTIFICATION_BOTTOM_CENTER },
            {AttachmentPoint.BottomRight, Resources.Resources.MTEXT_JUSTIFICATION_BOTTOM_RIGHT }
        }.ToImmutableDictionary();

        /// <summary>
        /// This method create an instance of an MText with the specified contents.
        /// It persists the object to AutoCAD and registers it
        /// with Dynamo's lifecycle management.
        /// </summary>
        /// <param name="contents">A string to set the contents of an MText object.
        /// You can include one or more optional formatting codes that include font-name, font-style, height, color, and more.</param>
        /// <param name="insertionPoint">The point to attach and draw MText.</param>
        /// <param name="textHeight">Height of the text to write</param>
        /// <param name="rotation">Rotation angle to rotate the MText in degrees.</param>
        /// <param name="justification">The current attachment point for MText, which determines its justification. Lists options in "Attachment" node or "MTextJustification" dictionary.</param>
        /// <param name="textStyle">Name of TextStyleTableRecord to assign to MText object.</param>
        /// <param name="definedWidth">The exact width to set a particular MText AutoCAD entity</param>
        /// <param name="definedHeight">The exact height to set a particular MText AutoCAD entity</param>
        /// <param name="layerName">Name of layer where MText object will be added into.</param>
        /// <param name="block">The block in which the new object will be added to.</param>
        /// <returns>An instance of MText.</returns>
        public static MText ByContentsPoint(
            string contents,
            Autodesk.DesignScript.Geometry.Point insertionPoint,
            double textHeight = 1.0,
            double rotation = 0.0,
            string justification = "TopLeft",
            string textStyle = "",
            double definedWidth = 0.0,
            double definedHeight = 0.0,
            string layerName = "",
            [DefaultArgument("null")]
            Block block = null)
        {
            // The argument checks run before any lookup in the document, so bad input fails
            // without touching the drawing.
            ArgumentException.ThrowIfNullOrWhiteSpace(contents, nameof(contents));
            ArgumentNullException.ThrowIfNull(insertionPoint, nameof(insertionPoint));
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(textHeight, 0.0, nameof(textHeight));

            // When the layer name is empty or blank, the current layer of the context is used.
            if (string.IsNullOrWhiteSpace(layerName))
            {
                layerName = AutoCADUtility.GetCtxCurrentLayer();
            }
            // When no block is given, the new MText goes into model space.
            if (block == null)
            {
                block = AutoCADUtility.GetCtxModelSpace();
            }

            AcDB.AttachmentPoint attachment = AttachmentPoint.TopLeft;
            // Enum.Parse ignores case and throws on names it does not know, so an unknown name
            // fails here and not in the else branch. Because parsing is not restricted to names, a
            // numeric string also parses and can yield a value with no entry in
            // MTextJustification.
            if (Enum.Parse(typeof(AcDB.AttachmentPoint), justification, true) is AcDB.AttachmentPoint parsedAttachmentPoint)
            {
                attachment = parsedAttachmentPoint;
            }
            else
            {
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_MTEXT_ATTACHMENT_ERROR);
            }

            // An empty style name falls back to the document's current text style. A name
            // consisting only of spaces is still looked up as given.
            if (string.IsNullOrEmpty(textStyle))
            {
                textStyle = Document.Current.CurrentTextStyle;
            }
            // The style ID is resolved once, outside the update lambda, so an unknown style fails
            // before the entity is built.
            ObjectId textStyleId = AutoCADUtility.GetTextStyleTableRecord(textStyle).ObjectId;

            return CommonConstruct<MText, AcDB.MText>(
                layerName,
                block,
                ctx =>
                {
                    return new AcDB.MText();
                },
                (ctx, mtext, existing) =>
                {
                    // The layer is created if needed before it is assigned below, so the
                    // assignment never names a layer that does not exist.
                    AutoCADUtility.EnsureLayer(ctx, layerName);

                    mtext.TextHeight = textHeight;
                    // Rotation arrives in degrees and is converted to radians for AutoCAD.
                    mtext.Rotation = rotation.ToRad();
                    mtext.Location = insertionPoint.ToAc();
                    mtext.Layer = layerName;
                    mtext.Contents = contents;
                    mtext.TextStyleId = textStyleId;
                    // The defaults of 0 for width and height are written as they are.
                    // SetDefinedWidth and SetDefinedHeight, by contrast, reject 0.
                    mtext.Width = definedWidth;
                    mtext.Height = definedHeight;
                    mtext.Attachment = attachment;

                    // Set mask fill to false by default to preserve the applied text style
                    mtext.BackgroundFill = false;

                    return true;
                }
            );
        }

        #region Methods

        /// <summary>
        /// Get the justification setting of an MText
        /// </summary>
        /// <returns>A dictionary with the justification property and it's description</returns>
        [MultiReturn(new[] { "Justification", "Description"})]
        [NodeCategory("Query")]
        public Dictionary<string, string> Justification()
        {
            // The description lookup throws KeyNotFoundException for an attachment value that is
            // not among the nine in MTextJustification.
            return new Dictionary<string, string>()
            {
                {"Justification", TheMText.Attachment.ToString() },
                {"Description", MTextJustification[TheMText.Attachment]}
            };
        }

        /// <summary>
        /// Sets the justification for an MText object
        /// </summary>
        /// <param name="justification">A string representing the justification types. Ie. TopLeft, TopCenter,...,BottomRight </param>
        /// <returns>The modified instance of MText</returns>
        public MText SetJustification(string justification)
        {
            // The enum is parsed before the object is opened for write, so a bad name throws while
            // the entity is still read-only.
            if (Enum.Parse(typeof(AcDB.AttachmentPoint), justification, true) is AttachmentPoint attachment)
            {
                TheMText.UpgradeOpen();
                TheMText.Attachment = attachment;
                TheMText.DowngradeOpen();
                return this;
            }
            else
            {
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_MTEXT_ATTACHMENT_ERROR);
            }
        }

        /// <summary>
        /// Gets whether the multiline text has a background mask.
        /// </summary>
        public bool HasBackgroundMask => TheMText.BackgroundFill;

        /// <summary>
        /// Sets whether the multiline text has a background mask.
        /// </summary>
        /// <param name="hasBackgroundMask">Whether to set the background mask</param>
        /// <returns> The modified mtext object</returns>
        public MText SetHasBackgroundMask(bool hasBackgroundMask)
        {
            TheMText.UpgradeOpen();
            TheMText.BackgroundFill = hasBackgroundMask;
            TheMText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets the fill/background color of the multi-line text.
        /// </summary>
        public object FillColor
        {
            get
            {
                var color = ObjectTools.GetColor(this.TheMText.BackgroundFillColor, false);
                // In the getter, ByLayer is shown as the drawing background colour and is not
                // returned as a layer colour.
                if (color == "ByLayer") return "Drawing background color";
                return color;
            }
        }

        /// <summary>
        /// Sets the fill/background color of the multi-line text.
        /// </summary>
        /// <param name="fillColor">A System.Drawing.Color or Autodesk.DesignScript.Color value 
        /// representing the color to apply to the multi-line text background.</param>
        /// <returns> the modified mtext object</returns>
        public MText SetFillColor(object fillColor)
        {
            ArgumentNullException.ThrowIfNull(fillColor, nameof(fillColor));
            // ByLayer and ByBlock are refused here, in any letter case, so they never reach
            // ObjectTools.SetColor.
            if (fillColor is string s && (
                s.Equals("bylayer", StringComparison.InvariantCultureIgnoreCase) ||
                s.Equals("byblock", StringComparison.InvariantCultureIgnoreCase)))
            {
                throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_FILL_COLOR_BYLAYER_BYBLOCK_NOT_VALID);
            }

            var color = ObjectTools.SetColor(fillColor);
            // The current mask state is read before any change, so the fill flag can be written
            // back after the colour, keeping the mask on or off as it was.
            var hasBG = TheMText.BackgroundFill;
            // Any exception is swallowed, so the node returns the object unchanged when AutoCAD
            // rejects the new colour. A failure inside the block can also skip DowngradeOpen.
            try
            {
                TheMText.UpgradeOpen();
                TheMText.BackgroundFillColor = color;
                // The fill flag is written again after the colour so that the colour change leaves
                // the mask state as it was before.
                TheMText.BackgroundFill = hasBG;
                TheMText.DowngradeOpen();
            }
            catch
            {
                // Set color may fail if UseBackgroundColor is true, SetUseDrawingBackgroundColor
                // to false before calling a set to avoid an exception
            }
            return this;
        }

        /// <summary>
        /// Indicates whether the MText's contents use Drawing background color for the background fill color. 
        /// </summary>
        public bool UseDrawingBackgroundColor => TheMText.UseBackgroundColor;

        /// <summary>
        /// Sets whether the multi-line text's contents use Drawing background color for the background fill color.
        /// </summary>
        /// <param name="useDrawingBackground">Whether to set the multiline text to 
        /// use drawing background color for the fill color</param>
        /// <returns> The modified mtext object</returns>
        public MText SetUseDrawingBackgroundColor(bool useDrawingBackground)
        {
            // The mask state is kept and written back after the change, as in SetFillColor.
            var hasBG = TheMText.BackgroundFill;
            try
            {
                TheMText.UpgradeOpen();
                TheMText.UseBackgroundColor = useDrawingBackground;
                TheMText.BackgroundFill = hasBG;
                TheMText.DowngradeOpen();
            }
            catch
            {
                // If this fails ignore since there is no exposed property for this in AutoCAD UI
            }
            return this;
        }

        /// <summary>
        /// Gets the text background scale factor.
        /// </summary>
        public double BorderOffsetFactor => TheMText.BackgroundScaleFactor;

        /// <summary>
        /// Sets the text background scale factor. 
        /// </summary>
        /// <param name="borderOffsetFactor">The factor, between 1.0 and 5.0 by which to increase or decrease the 
        /// size of the multi-line text's background border.</param>
        /// <returns> The modified mtext object </returns>
        public MText SetBorderOffsetFactor(double borderOffsetFactor)
        {
            // The range 1.0 to 5.0 is checked before the object is opened for write, so invalid
            // input leaves the entity untouched.
            ArgumentOutOfRangeException.ThrowIfGreaterThan(borderOffsetFactor, 5.0, nameof(borderOffsetFactor));
            ArgumentOutOfRangeException.ThrowIfLessThan(borderOffsetFactor, 1.0, nameof(borderOffsetFactor));

            // The mask state is kept and written back after the scale factor is changed.
            var hasBG = TheMText.BackgroundFill;
            try
            {
                TheMText.UpgradeOpen();
                TheMText.BackgroundScaleFactor = borderOffsetFactor;
                TheMText.BackgroundFill = hasBG;
                TheMText.DowngradeOpen();
            }
            catch
            {
                // Changing the border offset factor can fail if UseDrawingBackgroundColor is TRUE
                // The AutoCAD UI sets the drawing background factor to read-only in this case
                // and does not give a tooltip as to why - so ignore this error.
            }
            return this;
        }

        /// <summary>
        /// Get the distance from the insertion point to the bottom of the MText objects bounding box.
        /// </summary>
        public double ActualHeight => TheMText.ActualHeight;

        /// <summary>
        /// Get the distance from the left to the right sides of the MText objects bounding box. 
        /// </summary>
        public double ActualWidth => TheMText.ActualWidth;

        /// <summary>
        /// Gets the number of columns in the multi-line text.
        /// </summary>
        public Int32 ColumnCount => TheMText.ColumnCount;

        /// <summary>
        /// Sets the number of columns in the multi-line text.
        /// </summary>
        /// <param name="columnCount">The number of columns, between 1 and 100.</param>
        /// <returns> The modified mtext object </returns>
        public MText SetColumnCount(int columnCount)
        {
            // The range 1 to 100 is inclusive and matches the check in Create.
            if (columnCount < 1 || columnCount > 100)
            {
                // The format call has no arguments, so the resource message is used as it stands.
                throw new ArgumentOutOfRangeException(nameof(columnCount), string.Format(Resources.Resources.EXCEPTION_MESSAGE_MTEXT_COLUMNS_RANGE));
            }

            TheMText.UpgradeOpen();
            TheMText.ColumnCount = columnCount;
            TheMText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets whether the multi-line text has an annotative scale.
        /// </summary>
        public bool IsAnnotative => TheMText.Annotative == AnnotativeStates.True;

        /// <summary>
        /// Sets whether the multi-line text is annotative.
        /// </summary>
        /// <param name="annotative">Whether to make the multi-line text annotative</param>
        /// <returns> The modified mtext object</returns>
        public MText SetAnnotative(bool annotative)
        {
            TheMText.UpgradeOpen();
            // Only True and False are ever written, and the getter reports every state other than
            // True as false.
            TheMText.Annotative = annotative ? AnnotativeStates.True : AnnotativeStates.False;
            TheMText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets the gutter width between columns of the multi-line text.
        /// </summary>
        public double ColumnGutterWidth => TheMText.ColumnGutterWidth;

        /// <summary>
        /// Sets the gutter width between columns of the multi-line text. This value is between 0 and 2000.
        /// </summary>
        /// <param name="columnGutterWidth">The new column gutter width</param>
        /// <returns> The modified mtext object </returns>
        public MText SetColumnGutterWidth(double columnGutterWidth)
        {
            // The gutter width is accepted from 0 to 2000 inclusive.
            ArgumentOutOfRangeException.ThrowIfLessThan(columnGutterWidth, 0.0, nameof(columnGutterWidth));
            ArgumentOutOfRangeException.ThrowIfGreaterThan(columnGutterWidth, 2000.0, nameof(columnGutterWidth));

            TheMText.UpgradeOpen();
            TheMText.ColumnGutterWidth = columnGutterWidth;
            TheMText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets the width of columns in the multi-line text.
        /// </summary>
        public double ColumnWidth => TheMText.ColumnWidth;

        /// <summary>
        /// Sets the width of columns in the multi-line text.
        /// </summary>
        /// <param name="columnWidth">The width of the columns</param>
        /// <returns> The modified mtext object </returns>
        public MText SetColumnWidth(double columnWidth)
        {
            // Here the bounds are inclusive, from 0.2 to 2000.
            ArgumentOutOfRangeException.ThrowIfLessThan(columnWidth, 0.2, nameof(columnWidth));
            ArgumentOutOfRangeException.ThrowIfGreaterThan(columnWidth, 2000.0, nameof(columnWidth));

            TheMText.UpgradeOpen();
            TheMText.ColumnWidth = columnWidth;
            TheMText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets the contents of the multi-line text object.
        /// </summary>
        public string Contents => TheMText.Contents;

        /// <summary>
        /// Sets the contents of the multi-line text.
        /// </summary>
        /// <param name="contents">The new text contents</param>
        /// <returns> The modified mtext object </returns>
        public MText SetContents(string contents)
        {
            // The contents are not checked here, unlike in ByContentsPoint, which rejects blank
            // text.
            TheMText.UpgradeOpen();
            TheMText.Contents = contents;
            TheMText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets the RTF contents of a multiline text object.
        /// </summary>
        public string ContentsRTF => TheMText.ContentsRTF;

        /// <summary>
        /// Sets the RTF contents of a multiline text object.
        /// </summary>
        /// <param name="contentsRTF">The new RTF text contents</param>
        /// <returns> The modified mtext object </returns>
        public MText SetContentsRTF(string contentsRTF)
        {
            TheMText.UpgradeOpen();
            TheMText.ContentsRTF = contentsRTF;
            TheMText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets the defined height of the multi-line text.
        /// </summary>
        public double DefinedHeight => TheMText.Height;

        /// <summary>
        /// Sets the defined height of the multi-line text.
        /// </summary>
        /// <param name="definedHeight">The new defined height</param>
        /// <returns> The modified mtext object </returns>
        public MText SetDefinedHeight(double definedHeight)
        {
            // Both bounds are exclusive, so 0 and 2000 themselves are rejected. Create accepts
            // both values.
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(definedHeight, 0.0, nameof(definedHeight));
            ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(definedHeight, 2000.0, nameof(definedHeight));

            TheMText.UpgradeOpen();
            TheMText.Height = definedHeight;
            TheMText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets the distance between two lines of mtext.
        /// </summary>
        public double LineSpaceDistance => TheMText.LineSpaceDistance;

        /// <summary>
        /// Gets the line space distance factor for the multi-line text.
        /// </summary>
        public double LineSpaceFactor => TheMText.LineSpacingFactor;

        /// <summary>
        /// Sets the line space distance factor for the multi-line text.
        /// </summary>
        /// <param name="lineSpaceFactor">The new line space distance factor</param>
        /// <returns> The modified mtext object </returns>
        public MText SetLineSpaceFactor(double lineSpaceFactor)
        {
            // The line spacing factor is accepted from 0.25 to 4.0 inclusive.
            ArgumentOutOfRangeException.ThrowIfLessThan(lineSpaceFactor, 0.25, nameof(lineSpaceFactor));
            ArgumentOutOfRangeException.ThrowIfGreaterThan(lineSpaceFactor, 4.0, nameof(lineSpaceFactor));

            TheMText.UpgradeOpen();
            TheMText.LineSpacingFactor = lineSpaceFactor;
            TheMText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets the text height set in the mtext item.
        /// </summary>
        public double TextHeight => TheMText.TextHeight;

        /// <summary>
        /// Sets the text height of the multi-line text.
        /// </summary>
        /// <param name="textHeight">The new text height</param>
        /// <returns> The modified mtext object </returns>
        /// <remarks>
        /// If the text height is increased, the bounding box of the MText will expand to accommodate the new text height and then word wrap the text.
        /// </remarks>
        public MText SetTextHeight(double textHeight)
        {
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(textHeight, 0.0, nameof(textHeight));

            TheMText.UpgradeOpen();
            TheMText.TextHeight = textHeight;
            TheMText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets the name of the text style applied to the multi-line text.
        /// </summary>
        public new String TextStyle => TheMText.TextStyleName;

        /// <summary>
        ///  Sets the text style of the multi-line text.
        /// </summary>
        /// <param name="textStyle">The new text style</param>
        /// <returns> The modified mtext object </returns>
        /// <exception cref="ArgumentException">Thrown if text style does not exist in a document.</exception>
        public MText SetTextStyle(String textStyle)
        {
            // The style is looked up before the write open, so a missing style leaves the entity
            // unopened.
            ObjectId textStyleID = AutoCADUtility.GetTextStyleTableRecord(textStyle).ObjectId;
            TheMText.UpgradeOpen();
            TheMText.TextStyleId = textStyleID;
            TheMText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets the defined width of the multi-line text.
        /// </summary>
        public double DefinedWidth => TheMText.Width;

        /// <summary>
        /// Sets the defined width of the multi-line text.
        /// </summary>
        /// <param name="definedWidth">The new defined width</param>
        /// <returns> The modified mtext object </returns>
        public MText SetDefinedWidth(double definedWidth)
        {
            // The bounds are exclusive, so 0.2 itself is rejected here, while SetColumnWidth and
            // Create accept it.
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(definedWidth, 0.2, nameof(definedWidth));
            ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(definedWidth, 2000.0, nameof(definedWidth));

            TheMText.UpgradeOpen();
            TheMText.Width = definedWidth;
            TheMText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets whether the multi-line text has a text frame.
        /// </summary>
        public bool HasTextFrame => TheMText.ShowBorders;

        /// <summary>
        /// Sets whether the multi-line text has a text frame.
        /// </summary>
        /// <param name="hasTextFrame">Whether to set the multi-line text frame</param>
        /// <returns> The modified mtext object</returns>
        public MText SetHasTextFrame(bool hasTextFrame)
        {
            TheMText.UpgradeOpen();
            TheMText.ShowBorders = hasTextFrame;
            TheMText.DowngradeOpen();
            return this;
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            // This shows only the layer and the style name, not the contents.
            return $"MText(Layer = {TheMText.Layer}, Style = {TheMText.TextStyleName})";
        }

        #endregion

        private static AcDB.AttachmentPoint GetTextModeEnums(
            string horizontalAttachment,
            string verticalAttachment)
        {
            // The key is built vertical first, then horizontal, to match the dictionary entries.
            // For example, "Middle" and "Right" give "MiddleRight". The caller has already checked
            // both parts against their sets, so this throw only triggers if the sets and the
            // dictionary disagree.
            string key = verticalAttachment + horizontalAttachment;
            if (!dict.ContainsKey(key))
            {
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_MTEXT_ATTACHMENT_ERROR);
            }
            return dict[key];
        }

        /// <summary>
        /// Create an instance of an MText. Multiline text consisting of one or
        /// more paragraphs (new line separated) of varying size, font, color, and orientation.
        /// </summary>
        /// <param name="text">The text string.</param>
        /// <param name="insertionPoint">Insertion point.</param>
        /// <param name="columns">The number of columns of text. (1 - 100).</param>
        /// <param name="width">The column width. (0.2 - 2000).</param>
        /// <param name="height">The column height. (0 - 2000).</param>
        /// <param name="columnGutterWidth">The gutter space between columns. (0 - 2000).</param>
        /// <param name="horizontalAttachment">The alignment of text in horizontal direction (Left, Center, Right).</param>
        /// <param name="verticalAttachment">The alignment of text in vertical direction (Top, Middle, Bottom).</param>
        /// <param name="layerName">Layer name. When user omits it, the layer name is looked by AutoCAD in the calling context.</param>
        /// <param name="block">The block in which the new object will be added to.</param>
        /// <returns>An instance of a MText.</returns>
        [AcNodeObsolete(
            "DEPRECATE_LEVEL_2_SINGLE",
            typeof(Resources.Resources),
            "MText.ByContentsPoint"
        )]
        public static MText Create(
            string text,
            Autodesk.DesignScript.Geometry.Point insertionPoint,
            int columns = 1,
            double width = 0.2,
            double height = 0.2,
            double columnGutterWidth = 0,
            string horizontalAttachment = "Left",
            string verticalAttachment = "Top",
            string layerName = "",
            [DefaultArgument("null")]
            Block block = null
        )
        {
            if (string.IsNullOrWhiteSpace(layerName))
            {
                layerName = AutoCADUtility.GetCtxCurrentLayer();
            }
            if (block == null)
            {
                block = AutoCADUtility.GetCtxModelSpace();
            }
            // The attachment words are checked before the range checks, so a bad word is reported
            // first.
            if (!verticalAttachmentSet.Contains(verticalAttachment))
            {
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_MTEXT_ATTACHMENT_ERROR);
            }
            if (!horizontalAttachmentSet.Contains(horizontalAttachment))
            {
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_MTEXT_ATTACHMENT_ERROR);
            }
            if (columns < 1 || columns > 100)
            {
                throw new ArgumentOutOfRangeException(nameof(columns), Resources.Resources.EXCEPTION_MESSAGE_MTEXT_COLUMNS_RANGE);
            }
            // Empty text throws ArgumentNullException here, but whitespace-only text is accepted,
            // unlike in ByContentsPoint.
            if (string.IsNullOrEmpty(text))
            {
                throw new ArgumentNullException(nameof(text));
            }
            // Width and height use inclusive bounds here, so a height of 0 passes.
            if (width < 0.2 || width > 2000.0)
            {
                throw new ArgumentOutOfRangeException(nameof(width), Resources.Resources.EXCEPTION_MESSAGE_MTEXT_WIDTH_RANGE);
            }
            if (height < 0.0 || height > 2000.0)
            {
                throw new ArgumentOutOfRangeException(nameof(height), Resources.Resources.EXCEPTION_MESSAGE_MTEXT_HEIGHT_RANGE);
            }
            if (columnGutterWidth < 0.0 || columnGutterWidth > 2000.0)
            {
                throw new ArgumentOutOfRangeException(nameof(columnGutterWidth), Resources.Resources.EXCEPTION_MESSAGE_MTEXT_COLUMN_GUTTER_WIDTH_RANGE);
            }
            // When the gutters leave less than 0.2 per column, the gutter is dropped to zero
            // rather than throwing. For example, width 1.0, 3 columns and gutter 0.4 give (1.0 - 2
            // * 0.4) / 3 ≈ 0.067, so the gutter becomes 0. The text then gets the full width,
            // split as 1.0 / 3 ≈ 0.33 per column.
            if ((width - ((columns - 1) * columnGutterWidth)) / columns < 0.2)
            {
                columnGutterWidth = 0;
            }

            return CommonConstruct<MText, AcDB.MText>(
                layerName,
                block,
                ctx =>
                {
                    return new AcDB.MText();
                },
                (ctx, acmtext, existing) =>
                {
                    acmtext.Width = width;
                    acmtext.Height = height;
                    // When the height is above zero, the text height takes the same value as the
                    // defined height here, so the height argument of this older node sizes both
                    // the box and the characters. A height of zero keeps the default text height.
                    if (height > 0.0)
                    {
                        acmtext.TextHeight = height;
                    }
                    // The point is copied coordinate by coordinate into an AutoCAD point.
                    acmtext.Location = new Point3d(insertionPoint.X, insertionPoint.Y, insertionPoint.Z);
                    // Static columns are set before the count, gutter and width, so that those
                    // column values apply to a fixed column layout.
                    acmtext.ColumnType = AcDB.ColumnType.StaticColumns;
                    acmtext.ColumnCount = columns;
                    acmtext.ColumnGutterWidth = columnGutterWidth;
                    // Column width is what remains of the total width after the gutters, divided
                    // evenly. For example, width 10, 3 columns and gutter 1 give (10 - 2) / 3 ≈
                    // 2.67. It relies on the gutter reset above having run first, so a single
                    // column with gutter 0 keeps the full width.
                    acmtext.ColumnWidth = (width - (columnGutterWidth * (columns - 1))) / columns;
                    acmtext.Attachment = GetTextModeEnums(horizontalAttachment, verticalAttachment);
                    acmtext.Contents = text;

                    //set mask fill to false by default to preserve the applied text style
                    acmtext.BackgroundFill = false;

                    return true;
                });
        }
    }
}
