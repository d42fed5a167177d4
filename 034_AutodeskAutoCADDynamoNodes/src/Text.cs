using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using Autodesk.AutoCAD.Geometry;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using AcGeomPoint = Autodesk.AutoCAD.Geometry.Point3d;
using ArgumentException = System.ArgumentException;
using Point = Autodesk.DesignScript.Geometry.Point;
using Vector = Autodesk.DesignScript.Geometry.Vector;
using AutoCAD = Autodesk.AutoCAD;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Registered for trace so that a re-run of the graph can find the DBText it built earlier.
    /// </summary>
    [DynamoServices.RegisterForTrace]
    public class Text : Object
    {
        /// <summary>
        /// Null when the wrapped object is not a DBText; every member below then throws
        /// NullReferenceException.
        /// </summary>
        internal DBText TheDBText => this.AcObject as DBText;

        internal Text(DBText acText, bool isDynamoOwned) : base(acText, isDynamoOwned)
        {
        }

        /// <summary>
        /// Same cast as TheDBText.
        /// </summary>
        internal DBText AcText => AcObject as DBText;

        /// <summary>
        /// Creates a one-line string of text at the specified insertion point.
        /// </summary>
        /// <param name="contents">The text string.</param>
        /// <param name="insertionPoint">The point or points at which to position the text.</param>
        /// <param name="textHeight">The height of text. Must be a number greater than
        /// zero. Default value is 1.</param>
        /// <param name="rotation">The rotation angle of text.Default value is 0.</param>
        /// <param name="justification">The state of justification. Default value is TopLeft.</param>
        /// <param name="textStyle"> The text style name.</param>
        /// <param name="layerName">The name of layer to create text in.</param>
        /// <param name="block">The block to create text in. Default value is Model Space.</param>
        public static Text ByContentsPoint(string contents, Autodesk.DesignScript.Geometry.Point insertionPoint, double textHeight = 1,
            double rotation = 0, string justification = "TopLeft", string textStyle = "",
            string layerName = "", [DefaultArgument("null")]Block block = null)
        {
            // A null, empty or white-space layer falls back to the current layer of the context.
            if (string.IsNullOrWhiteSpace(layerName))
            {
                layerName = AutoCADUtility.GetCtxCurrentLayer();
            }

            // A missing block falls back to the model space of the context.
            if (block == null)
            {
                block = AutoCADUtility.GetCtxModelSpace();
            }

            // These checks run after the layer and block fallbacks, so those context lookups
            // happen even for input that is then rejected.
            ArgumentException.ThrowIfNullOrWhiteSpace(contents, nameof(contents));
            // Only values greater than 0 get through, so the later Math.Abs never changes the
            // value.
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(textHeight, 0, nameof(textHeight));

            AttachmentPoint attachment;
            // Enum.Parse ignores case but throws on names it does not know rather than reaching
            // the else branch. It also accepts numeric strings, so "3" parses to whatever member
            // has value 3, or to a bare number that is not in DbTextJustification.
            if (Enum.Parse(typeof(AttachmentPoint), justification, true) is AttachmentPoint attachPoint)
            {
                attachment = attachPoint;
            }
            else
            {
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_MTEXT_ATTACHMENT_ERROR);
            }

            // Only null or empty names fall back to the document's current style; a white-space
            // name goes to the style lookup as it is.
            if (string.IsNullOrEmpty(textStyle))
            {
                textStyle = Document.Current.CurrentTextStyle;
            }

            // The style is resolved before construction, so an unknown style fails before any
            // entity is built.
            var textStyleId = AutoCADUtility.GetTextStyleTableRecord(textStyle).ObjectId;

            // The setup lambda always returns true. The justification is set before the point, so
            // the matching point property is the one that gets written.
            return CommonConstruct<Text, DBText>(layerName, block, ctx => new DBText(),
                (ctx, actext, existing) =>
                {
                    // Input is in degrees and is stored in radians; for example, 90 becomes π/2.
                    actext.Rotation = rotation.ToRad();
                    actext.Justify = attachment;
                    // Non-BaseLeft justifications are placed by AlignmentPoint, so the insertion
                    // point goes there; only BaseLeft uses Position.
                    if (attachment != AttachmentPoint.BaseLeft)
                    {
                        actext.AlignmentPoint = new AcGeomPoint(insertionPoint.X, insertionPoint.Y,
                            insertionPoint.Z);
                    }
                    else
                    {
                        actext.Position = new AcGeomPoint(insertionPoint.X, insertionPoint.Y, insertionPoint.Z);
                    }

                    actext.TextStyleId = textStyleId;
                    // The earlier check guarantees height is positive, so Abs has no effect.
                    actext.Height = Math.Abs(textHeight);
                    actext.TextString = contents;
                    return true;
                });
        }

        /// <summary>
        /// Gets the height of text.
        /// </summary>
        public double TextHeight => TheDBText.Height;

        /// <summary>
        /// Sets the height of text.
        /// </summary>
        /// <param name="textHeight">The height of text.Must be greater than 0.</param>
        public Text SetTextHeight(double textHeight)
        {
            // Zero and negative heights throw before the object is opened for write.
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(textHeight, 0, nameof(textHeight));
            // Each setter opens the entity for write only around the change and drops back to read
            // afterwards.
            TheDBText.UpgradeOpen();
            TheDBText.Height = Math.Abs(textHeight);
            TheDBText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets text contents.
        /// </summary>
        public string Contents => TheDBText.TextString;

        /// <summary>
        /// Sets text contents.
        /// </summary>
        /// <param name="contents">The text to display.Cannot be null or consist only of white space characters.</param>
        public Text SetContents(string contents)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(contents, nameof(contents));
            TheDBText.UpgradeOpen();
            TheDBText.TextString = contents;
            TheDBText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets the text style name.
        /// </summary>
        public string TextStyle => TheDBText.TextStyleName;

        /// <summary>
        /// Gets the width factor of text.
        /// </summary>
        public double WidthFactor => TheDBText.WidthFactor;

        /// <summary>
        /// Sets the width factor of text.
        /// </summary>
        /// <param name="widthFactor">The width factor of text.Must be greater than 0.</param>
        public Text SetWidthFactor(double widthFactor)
        {
            // Only values greater than 0 are allowed; Abs below has no effect on them.
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(widthFactor, 0, nameof(widthFactor));
            TheDBText.UpgradeOpen();
            TheDBText.WidthFactor = Math.Abs(widthFactor);
            TheDBText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Gets whether the Text is Annotative.
        /// </summary>
        public bool IsAnnotative => TheDBText.Annotative == AnnotativeStates.True;

        /// <summary>
        /// Gets whether the Text is is in a backwards direction.
        /// </summary>
        public bool IsBackward => TheDBText.IsMirroredInX;

        /// <summary>
        /// Gets whether the Text is upside down.
        /// </summary>
        public bool IsUpsideDown => TheDBText.IsMirroredInY;

        /// <summary>
        /// Justification types.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public static readonly ImmutableDictionary<object, string> DbTextJustification =
            ImmutableDictionary.CreateRange(
                new[]
                {
                    new KeyValuePair<object, string>(AttachmentPoint.BaseLeft, Resources.Resources.TEXT_JUSTIFICATION_BASE_LEFT),
                    new KeyValuePair<object, string>(AttachmentPoint.BaseCenter, Resources.Resources.TEXT_JUSTIFICATION_BASE_CENTER),
                    new KeyValuePair<object, string>(AttachmentPoint.BaseRight, Resources.Resources.TEXT_JUSTIFICATION_BASE_RIGHT),
                    new KeyValuePair<object, string>(AttachmentPoint.BaseAlign, Resources.Resources.TEXT_JUSTIFICATION_BASE_ALIGN),
                    new KeyValuePair<object, string>(AttachmentPoint.BaseMid, Resources.Resources.TEXT_JUSTIFICATION_BASE_MID),
                    new KeyValuePair<object, string>(AttachmentPoint.BaseFit, Resources.Resources.TEXT_JUSTIFICATION_BASE_FIT),
                    new KeyValuePair<object, string>(AttachmentPoint.TopLeft, Resources.Resources.MTEXT_JUSTIFICATION_TOP_LEFT),
                    new KeyValuePair<object, string>(AttachmentPoint.TopCenter, Resources.Resources.MTEXT_JUSTIFICATION_TOP_CENTER),
                    new KeyValuePair<object, string>(AttachmentPoint.TopRight, Resources.Resources.MTEXT_JUSTIFICATION_TOP_RIGHT),
                    new KeyValuePair<object, string>(AttachmentPoint.MiddleLeft, Resources.Resources.MTEXT_JUSTIFICATION_MIDDLE_LEFT),
                    new KeyValuePair<object, string>(AttachmentPoint.MiddleCenter, Resources.Resources.MTEXT_JUSTIFICATION_MIDDLE_CENTER),
                    new KeyValuePair<object, string>(AttachmentPoint.MiddleRight, Resources.Resources.MTEXT_JUSTIFICATION_MIDDLE_RIGHT),
                    new KeyValuePair<object, string>(AttachmentPoint.BottomLeft, Resources.Resources.MTEXT_JUSTIFICATION_BOTTOM_LEFT),
                    new KeyValuePair<object, string>(AttachmentPoint.BottomCenter, Resources.Resources.MTEXT_JUSTIFICATION_BOTTOM_CENTER),
                    new KeyValuePair<object, string>(AttachmentPoint.BottomRight, Resources.Resources.MTEXT_JUSTIFICATION_BOTTOM_RIGHT)
                });

        /// <summary>
        /// Gets the justification of text.
        /// </summary>
        [NodeCategory("Query")]
        [MultiReturn(new[] {"Justification", "Description"})]
        public Dictionary<string, string> Justification() => new()
        {
            {"Justification", TheDBText.Justify.ToString()},
            {"Description", DbTextJustification[TheDBText.Justify]}
        };

        /// <summary>
        /// Gets the oblique angle of text in degrees. CAD files cannot have an oblique angle greater than 85 degrees.
        /// </summary>
        public double ObliqueAngle => TheDBText.Oblique.ToDeg();

        /// <summary>
        /// Sets Text's annotative value.
        /// </summary>
        /// <param name="annotative">True if Text is annotative.</param>
        public Text SetAnnotative(bool annotative)
        {
            TheDBText.UpgradeOpen();
            TheDBText.Annotative = annotative ? AnnotativeStates.True : AnnotativeStates.False;
            TheDBText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Sets the direction of text to backwards.
        /// </summary>
        /// <param name="backward">True if text direction is backwards.</param>
        public Text SetBackward(bool backward)
        {
            TheDBText.UpgradeOpen();
            TheDBText.IsMirroredInX = backward;
            TheDBText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Sets the text upside down.
        /// </summary>
        /// <param name="upsideDown">True if the text is upside down.</param>
        public Text SetUpsideDown(bool upsideDown)
        {
            TheDBText.UpgradeOpen();
            TheDBText.IsMirroredInY = upsideDown;
            TheDBText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Sets the oblique angle of the text. CAD files cannot use an oblique angle equal or greater than 85 degrees.
        /// </summary>
        /// <param name="obliqueAngle">The oblique angle of text in degrees. CAD files cannot use an oblique angle equal to or greater than 85 degrees.</param>
        public Text SetObliqueAngle(double obliqueAngle)
        {
            TheDBText.UpgradeOpen();
            // The degrees are converted to radians with no range check here, so the 85-degree
            // limit is not enforced by this method.
            TheDBText.Oblique = obliqueAngle.ToRad();
            TheDBText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Sets the justification of text.
        /// </summary>
        /// <param name="justification">The justification type of text.</param>
        public Text SetJustification(string justification)
        {
            AttachmentPoint attachment;
            // Same parsing as ByContentsPoint: case-insensitive, throws on an unknown name, and
            // takes numeric strings as well.
            if (Enum.Parse(typeof(AttachmentPoint), justification, true) is AttachmentPoint attachPoint)
            {
                attachment = attachPoint;
            }
            else
            {
                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_MTEXT_ATTACHMENT_ERROR);
            }

            TheDBText.UpgradeOpen();
            // Read Position before Justify changes: while the text is BaseLeft, Position is its
            // only placement point, and it is copied into AlignmentPoint below so the text keeps
            // its place.
            var alignPt = TheDBText.Position;
            var wasBaseLeft = TheDBText.Justify == AttachmentPoint.BaseLeft;
            TheDBText.Justify = attachment;
            if (wasBaseLeft)
            {
                // Justifications other than BaseLeft are placed by AlignmentPoint, so it takes
                // over the old Position; without this the text would use an alignment point that
                // was never set.
                TheDBText.AlignmentPoint = alignPt;
            }

            // Switching back to BaseLeft makes Position the placement point again, so it takes the
            // alignment point's value.
            if (attachment == AttachmentPoint.BaseLeft)
            {
                TheDBText.Position = TheDBText.AlignmentPoint;
            }

            TheDBText.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// Sets the text style of text.
        /// </summary>
        /// <param name="textStyle">The text style name.</param>
        public Text SetTextStyle(string textStyle)
        {
            // Null or white-space names throw here; unlike ByContentsPoint, there is no fallback
            // to the current style.
            ArgumentException.ThrowIfNullOrWhiteSpace(textStyle, nameof(textStyle));
            // The style is looked up before the write open, so a failed lookup leaves the entity
            // opened for read.
            var textStyleRecordId = AutoCADUtility.GetTextStyleTableRecord(textStyle).ObjectId;
            TheDBText.UpgradeOpen();
            TheDBText.TextStyleId = textStyleRecordId;
            TheDBText.DowngradeOpen();
            return this;
        }

        public override string ToString()
        {
            return $"Text(Layer = {TheDBText.Layer}, Style = {TheDBText.TextStyleName})";
        }

        /// <summary>
        /// Create a one line TEXT in document. This object support all AutoCAD TEXT's properties.
        /// Note this method should be used when window is active or write access getting error.
        /// </summary>
        /// <param name="text">The text string.</param>
        /// <param name="insertionPoint">The point or points at which to position the text.</param>
        /// <param name="height">The height of text on the drawing. This value must be greater than or equal to zero. Default value is 0.5.</param>
        /// <param name="rotation">The rotation angle of text.Default value is 0.</param>
        /// <param name="horizontalMode">The horizontal justification of text. Align and Fit will center text vertically. Default value is Left.</param>
        /// <param name="verticalMode">The vertical justification of text.Default value is empty, which means baseline.</param>
        /// <param name="layerName">The name of layer to create text in.</param>
        /// <param name="block">The block to create text in. Default value is Model Space.</param>
        /// <returns>Text</returns>
        [AcNodeObsolete(nameof(Resources.Resources.DEPRECATE_LEVEL_2_SINGLE),
            typeof(Resources.Resources), "Text.ByContentsPoint")]
        public static Text Create(string text, Autodesk.DesignScript.Geometry.Point insertionPoint, double height = 0.5,
            [DefaultArgument("null")]Vector rotation = null, string horizontalMode = "Left", string verticalMode = "",
            string layerName = "", [DefaultArgument("null")]Block block = null)
        {
            // The same layer and block fallbacks as ByContentsPoint.
            if (string.IsNullOrWhiteSpace(layerName))
            {
                layerName = AutoCADUtility.GetCtxCurrentLayer();
            }

            if (block == null)
            {
                block = AutoCADUtility.GetCtxModelSpace();
            }

            // Mode names are checked before construction, so invalid modes throw before any entity
            // is created.
            var (hMode, vMode) = GetTextModeEnums(horizontalMode, verticalMode);

            return CommonConstruct<Text, DBText>(layerName, block, ctx => new DBText(),
                (ctx, actext, existing) =>
                {
                    // Only the X and Y of the vector count. A null vector means (1, 0), which
                    // gives an angle of 0; a vector along +Y, for example, gives π/2 radians.
                    var v = rotation != null
                        ? new Autodesk.AutoCAD.Geometry.Vector2d(rotation.X, rotation.Y)
                        : new Autodesk.AutoCAD.Geometry.Vector2d(1d, 0.0d);
                    actext.Rotation = v.Angle;
                    actext.HorizontalMode = hMode;
                    actext.VerticalMode = vMode;
                    // Any mode other than Left with a baseline puts the point in AlignmentPoint;
                    // only Left-plus-baseline uses Position.
                    if (hMode != TextHorizontalMode.TextLeft || vMode != TextVerticalMode.TextBase)
                    {
                        actext.AlignmentPoint = new AcGeomPoint(insertionPoint.X, insertionPoint.Y,
                            insertionPoint.Z);
                    }
                    else
                    {
                        actext.Position = new AcGeomPoint(insertionPoint.X, insertionPoint.Y, insertionPoint.Z);
                    }

                    // Height is passed on without a sign check or Math.Abs, unlike
                    // ByContentsPoint.
                    actext.Height = height;
                    actext.TextString = text;
                    return true;
                });
        }

        /// <summary>
        /// Maps the names of the older node to AutoCAD modes. Matching is exact and case-sensitive,
        /// so "left" throws. The empty string is the only way to ask for a baseline.
        /// </summary>
        private static (TextHorizontalMode, TextVerticalMode) GetTextModeEnums(string horizontalMode,
            string verticalMode)
        {
            AutoCAD.DatabaseServices.TextHorizontalMode hMode;
            switch (horizontalMode)
            {
                case "Left":
                    hMode = AutoCAD.DatabaseServices.TextHorizontalMode.TextLeft;
                    break;
                case "Center":
                    hMode = AutoCAD.DatabaseServices.TextHorizontalMode.TextCenter;
                    break;
                case "Right":
                    hMode = AutoCAD.DatabaseServices.TextHorizontalMode.TextRight;
                    break;
                case "Align":
                    hMode = AutoCAD.DatabaseServices.TextHorizontalMode.TextAlign;
                    break;
                case "Middle":
                    hMode = AutoCAD.DatabaseServices.TextHorizontalMode.TextMid;
                    break;
                case "Fit":
                    hMode = AutoCAD.DatabaseServices.TextHorizontalMode.TextFit;
                    break;
                default:
                    throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_TEXT_MODE_ERROR);
            }

            AutoCAD.DatabaseServices.TextVerticalMode vMode;
            switch (verticalMode)
            {
                // An empty vertical mode means baseline; null or white space goes to the default
                // branch and throws.
                case "":
                    vMode = AutoCAD.DatabaseServices.TextVerticalMode.TextBase;
                    break;
                case "Bottom":
                    vMode = AutoCAD.DatabaseServices.TextVerticalMode.TextBottom;
                    break;
                case "Middle":
                    vMode = AutoCAD.DatabaseServices.TextVerticalMode.TextVerticalMid;
                    break;
                case "Top":
                    vMode = AutoCAD.DatabaseServices.TextVerticalMode.TextTop;
                    break;
                default:
                    throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_TEXT_MODE_ERROR);
            }

            return (hMode, vMode);
        }
    }
}
