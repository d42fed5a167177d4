using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using DynamoServices;
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [RegisterForTrace]
    public class Multileader : Object
    {
        /// <summary>
        /// This is null when the wrapped object is not an MLeader.
        /// </summary>
        internal MLeader TheMLeader => AcObject as MLeader;

        internal Multileader(MLeader acMLeader, bool isDynamoOwned) : base(acMLeader, isDynamoOwned) { }

        /// <summary>
        /// Create a new MultiLeader text object.
        /// Multileader Keyword
        /// </summary>
        /// <param name="contents">The text contents of the multi-leader.</param>
        /// <param name="textLocation">The insertion point of the multi-leader.</param>
        /// <param name="arrowheadLocations">The locations of the leader lines. The first item is where the arrowhead will appear. The second item is the end point of the leader line.</param>
        /// <param name="style">The style of the multi-leader. If the provided style is not text based, an exception will be thrown.</param>
        /// <param name="layerName">The layer name to place the object on</param>
        /// <param name="block">(Optional) The Block type context to write to. If not specified, model space for the current document will be used.</param>
        /// <returns>The Multileader created.</returns>
        public static Multileader ByPointsText(string contents, Autodesk.DesignScript.Geometry.Point textLocation, List<Autodesk.DesignScript.Geometry.Point> arrowheadLocations, string style, string layerName = "", [DefaultArgument("null")] Block block = null)
        {
            // When no block is given, the entity goes into model space of the current document.
            if (block == null) {
                block = AutoCADUtility.GetCtxModelSpace();
            }

            ArgumentException.ThrowIfNullOrWhiteSpace(contents, nameof(contents));
            ArgumentException.ThrowIfNullOrWhiteSpace(style, nameof(style));
            ArgumentNullException.ThrowIfNull(textLocation!, nameof(textLocation));
            ArgumentNullException.ThrowIfNull(arrowheadLocations!, nameof(arrowheadLocations));

            // If the layer name is left blank, use the current layer at the time the Entity is created as
            // it is more intuitive for the user. That will be the current layer when the transaction starts.
            if (string.IsNullOrWhiteSpace(layerName))
                layerName = AutoCADUtility.GetCtxCurrentLayer();

            // Validate the mleader style up-front
            MLeaderStyle mleaderStyle;
            // The style is read inside this document context, and the construction runs inside the
            // same using block.
            using (var docContext = new DocumentContext(Document.Current.AcDocument))
            {
                // Any id that does not open as an MLeaderStyle fails here with a style-not-found
                // error, before anything is added to the drawing.
                mleaderStyle = (docContext.Transaction.GetObject(AutoCADUtility.GetMLeaderTableRecordId(style), OpenMode.ForRead) as MLeaderStyle) ?? throw new System.InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_STYLE_NOT_FOUND, style));
                // Only styles with MText content are accepted, so a block-based style never
                // reaches the text setup below.
                if (mleaderStyle.ContentType != Autodesk.AutoCAD.DatabaseServices.ContentType.MTextContent)
                {
                    throw new System.InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MULTILEADER_STYLE_NOT_FOR_TEXT, style));
                }

                return CommonConstruct<Multileader, MLeader>(
                    layerName,
                    block,
                    ctx => new MLeader(),
                    (ctx, mleader, existing) => {
                        mleader.MLeaderStyle = mleaderStyle.Id;

                        mleader.ContentType = Autodesk.AutoCAD.DatabaseServices.ContentType.MTextContent;
                        Autodesk.AutoCAD.DatabaseServices.MText mtext;
                        // If reading MText from the new multileader throws, a fresh MText is built
                        // instead, so the contents and location below always have an object to go
                        // on.
                        try
                        {
                            mtext = mleader.MText;
                        }
                        catch (System.Exception)
                        {
                            mtext = new Autodesk.AutoCAD.DatabaseServices.MText();
                        }

                        mtext.Contents = contents;
                        mtext.Location = textLocation.ToAc();

                        // The MText is assigned back because changes to the retrieved instance are
                        // only applied to the multileader through this setter.
                        mleader.MText = mtext;
                        // The text location is set on both the MText and the multileader so the
                        // two stay in step.
                        mleader.TextLocation = textLocation.ToAc();
                        // Leader lines that the style or the new object already carries are
                        // removed first, so the result holds only the lines built from
                        // arrowheadLocations.
                        foreach (var i in mleader.GetLeaderIndexes())
                        {
                            foreach (var j in mleader.GetLeaderLineIndexes(i))
                            {
                                mleader.RemoveLeaderLine(j);
                            }
                        }

                        // One leader line is added per point, each starting at that point. An
                        // empty list leaves the multileader with no leader lines.
                        foreach (var p in arrowheadLocations)
                        {
                            mleader.AddLeaderLine(p.ToAc());
                        }

                        return true;
                    }
                );
            }
        }

        /// <summary>
        /// Create a new MultiLeader block referencing object.
        /// Multileader Keyword
        /// </summary>
        /// <param name="blockLocation">The insertion point of the multi-leader.</param>
        /// <param name="arrowheadLocations">The locations of the leader lines. The first item is where the arrowhead will appear. The second item is the end point of the leader line.</param>
        /// <param name="style">The style of the multi-leader. If the provided style is not block based, an exception will be thrown.</param>
        /// <param name="layerName">The layer name to place the object on</param>
        /// <param name="block">(Optional) The Block type context to write to. If not specified, model space for the current document will be used.</param>
        /// <returns>The Multileader created.</returns>
        public static Multileader ByPointsBlock(Autodesk.DesignScript.Geometry.Point blockLocation, List<Autodesk.DesignScript.Geometry.Point> arrowheadLocations, string style, string layerName = "", [DefaultArgument("null")] Block block = null)
        {
            // A blank layer name resolves to the layer that is current when the node runs.
            if (string.IsNullOrWhiteSpace(layerName)) // use the current layer if left empty
                layerName = AutoCADUtility.GetCtxCurrentLayer();

            if (block == null)
            {
                block = AutoCADUtility.GetCtxModelSpace();
            }

            ArgumentNullException.ThrowIfNull(blockLocation!, nameof(blockLocation));
            ArgumentNullException.ThrowIfNull(arrowheadLocations!, nameof(arrowheadLocations));
            ArgumentException.ThrowIfNullOrWhiteSpace(style, nameof(style));

            MLeaderStyle mleaderStyle;
            using (var docContext = new DocumentContext(Document.Current.AcDocument))
            {
                mleaderStyle = (docContext.Transaction.GetObject(AutoCADUtility.GetMLeaderTableRecordId(style), OpenMode.ForRead) as MLeaderStyle) ?? throw new System.InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_STYLE_NOT_FOUND, style));

                // Only styles with block content are accepted, so the attribute setup below can
                // rely on BlockContentId.
                if (mleaderStyle.ContentType != Autodesk.AutoCAD.DatabaseServices.ContentType.BlockContent)
                {
                    throw new System.InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MULTILEADER_STYLE_NOT_FOR_BLOCK, style));
                }

                return CommonConstruct<Multileader, MLeader>(
                    layerName,
                    block,
                    ctx => new MLeader(),
                    (
                        ctx,
                        mleader,
                        existing
                    ) => {
                        mleader.ContentType = Autodesk.AutoCAD.DatabaseServices.ContentType.BlockContent;
                        mleader.MLeaderStyle = mleaderStyle.Id;

                        mleader.BlockPosition = blockLocation.ToAc();
                        // The block scale is reset to 1 here whatever the style specifies.
                        // SetBlockScale changes it afterwards.
                        mleader.BlockScale = new Scale3d(1.0);

                        // remove current vertices as per the style, default assumption is one entry per vertex collection
                        foreach (var i in mleader.GetLeaderIndexes())
                        {
                            foreach (var j in mleader.GetLeaderLineIndexes(i))
                            {
                                mleader.RemoveLeaderLine(j);
                            }
                        }

                        foreach (var p in arrowheadLocations)
                        {
                            mleader.AddLeaderLine(p.ToAc());
                        }

                        ObjectId blockContentId = mleader.BlockContentId;
                        // Returns false without adding attribute references when the block content
                        // id does not open as a BlockTableRecord, for example when the style names
                        // no block.
                        if (!(ctx.Transaction.GetObject(blockContentId, OpenMode.ForRead) is BlockTableRecord blkDef))
                        {
                            return false;
                        }

                        // Attribute definitions sit in block-definition coordinates, so they are
                        // shifted by the block position only, with no rotation or scale. For a
                        // block position of (10,5,0), a definition at (1,2,0) lands at (11,7,0).
                        Matrix3d toInsertionSpaceMatrix = Matrix3d.Displacement(mleader.BlockPosition.GetAsVector());

                        foreach (ObjectId id in blkDef)
                        {
                            if (!(ctx.Transaction.GetObject(id, OpenMode.ForRead) is AttributeDefinition attdef))
                            {
                                continue;
                            }

                            AttributeReference attref = new AttributeReference();
                            // SetAttributeFromBlock copies the definition's settings, and the
                            // position is then set explicitly from the same transform so it
                            // matches the insertion point used here.
                            attref.SetAttributeFromBlock(attdef, toInsertionSpaceMatrix);
                            attref.Position = attdef.Position.TransformBy(toInsertionSpaceMatrix);

                            // copy furher properties from AttributeDefinition to AttributeReference
                            attref.TextString = attdef.TextString;
                            attref.Tag = attdef.Tag;
                            attref.Height = attdef.Height;
                            attref.Rotation = attdef.Rotation;

                            // Attribute references are keyed by the definition's ObjectId. The
                            // lookups by tag below depend on this key.
                            mleader.SetBlockAttribute(id, attref);
                        }

                        return true;
                    });
            }
        }

        /// <summary>
        /// Get the MultiLeader contents.
        /// Only for text MultiLeader objects
        /// </summary>
        public string MTextContents => TheMLeader.ContentType != Autodesk.AutoCAD.DatabaseServices.ContentType.MTextContent
            ? throw new System.InvalidOperationException(Resources.Resources.EXCEPTION_MLEADER_NOT_MTEXT)
            : TheMLeader.MText.Text;

        /// <summary>
        /// Modifies the MultiLeader contents.
        /// Only for text MultiLeader objects
        /// </summary>
        /// <param name="contents">The new contents.</param>
        /// <returns>Original MultiLeader object.</returns>
        public Multileader SetMTextContents(string contents)
        {
            if (TheMLeader.ContentType == Autodesk.AutoCAD.DatabaseServices.ContentType.MTextContent)
            {
                // The wrapped object is held open for read. Writing to it needs UpgradeOpen, and
                // DowngradeOpen afterwards returns it to read mode for later readers.
                TheMLeader.UpgradeOpen();

                Autodesk.AutoCAD.DatabaseServices.MText txt = TheMLeader.MText;
                txt.Contents = contents;
                // The edited MText is written back through the setter, which is the only way the
                // new contents take effect.
                TheMLeader.MText = txt;

                TheMLeader.DowngradeOpen();
            }
            else
            {
                throw new System.InvalidOperationException(Resources.Resources.EXCEPTION_MLEADER_NOT_MTEXT);
            }

            return this;
        }

        /// <summary>
        /// Get the value of an attribute in a MultiLeader based on a specified tag.
        /// Only for block type MultiLeaders.
        /// </summary>
        /// <param name="attributeTag"></param>
        /// <returns></returns>
        public string BlockAttributeValueByTag(string attributeTag)
        {
            if (TheMLeader.ContentType != Autodesk.AutoCAD.DatabaseServices.ContentType.BlockContent)
            {
                throw new System.InvalidOperationException(Resources.Resources.EXCEPTION_MLEADER_NOT_BLOCK);
            }
            ArgumentException.ThrowIfNullOrWhiteSpace(attributeTag, nameof(attributeTag));

            var attDefParent = AutoCADUtility.GetAutoCADObjectById(TheMLeader.BlockContentId) as BlockTableRecord;

            if (attDefParent != null)
            {
                foreach (ObjectId id in attDefParent)
                {
                    var attDef = AutoCADUtility.GetAutoCADObjectById(id) as AttributeDefinition;

                    // Tags are matched without regard to case, and the first matching definition
                    // wins.
                    if (attDef != null && string.Equals(attDef.Tag, attributeTag, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        // A definition whose tag matches but which has no reference on this
                        // multileader is skipped, and the search goes on.
                        var attRef = TheMLeader.GetBlockAttribute(id);

                        if (attRef != null)
                        {
                            return attRef.TextString;
                        }
                    }
                }
            }

            // Thrown when no definition matches the tag, when no matching definition has a
            // reference, or when the block content is not a BlockTableRecord.
            throw new System.InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_NO_ATTRIBUTE_DEFINED_WITH_TAG, attributeTag));
        }

        /// <summary>
        /// The leader line arrow locations.
        /// </summary>
        public List<Autodesk.DesignScript.Geometry.Point> ArrowheadLocations
        {
            get
            {
                List<Autodesk.DesignScript.Geometry.Point> pts = [];
                foreach (var i in TheMLeader.GetLeaderIndexes())
                {
                    foreach (var j in TheMLeader.GetLeaderLineIndexes(i))
                    {
                        // Each leader line contributes its first vertex, which is the arrowhead
                        // point, in index order.
                        pts.Add(TheMLeader.GetFirstVertex(j).ToDyn());
                    }
                }
                return pts;
            }
        }

        /// <summary>
        /// Get the the location of the placed block in a Multileader.
        /// Only for block type MultiLeaders.
        /// </summary>
        public Autodesk.DesignScript.Geometry.Point BlockLocation =>  TheMLeader.ContentType != Autodesk.AutoCAD.DatabaseServices.ContentType.BlockContent ? throw new System.InvalidOperationException(Resources.Resources.EXCEPTION_MLEADER_NOT_BLOCK) : TheMLeader.BlockPosition.ToDyn();

        /// <summary>
        /// Get the rotation of the block in degrees.
        /// Only for block type MultiLeaders.
        /// </summary>
        public double? BlockRotation
        {
            get
            {
                if (TheMLeader.ContentType != Autodesk.AutoCAD.DatabaseServices.ContentType.BlockContent)
                {
                    throw new System.InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MLEADER_NOT_BLOCK));
                }

                // The stored rotation is in radians. For example, π/2 is returned as 90.
                return TheMLeader.BlockRotation.ToDeg();
            }
        }

        /// <summary>
        /// Get the scale of the block.
        /// Only for block type MultiLeaders.
        /// </summary>
        public double? BlockScale
        {
            get
            {
                if (TheMLeader.ContentType != Autodesk.AutoCAD.DatabaseServices.ContentType.BlockContent)
                {
                    throw new System.InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MLEADER_NOT_BLOCK));
                }

                // Only the X factor is reported. SetBlockScale always writes a uniform scale, so X
                // stands for all three axes in that case.
                return TheMLeader.BlockScale.X;
            }
        }

        /// <summary>
        /// Get the type of Multileader object.
        /// </summary>
        public string ContentType => TheMLeader.ContentType.ToString();

        /// <summary>
        /// Get the number of leader lines in a MultiLeader.
        /// </summary>
        public int LeaderCount => TheMLeader.LeaderLineCount;

        /// <summary>
        /// Get the name of the Multileader style.
        /// </summary>
        public string MultileaderStyle  => (AutoCADUtility.GetAutoCADObjectById(TheMLeader.MLeaderStyle) as MLeaderStyle)?.Name;

        /// <summary>
        /// Get the overall scale factor of the Multileader.
        /// </summary>
        public double OverallScale => TheMLeader.Scale;

        /// <summary>
        /// Get the block that is placed by a block type Multileader.
        /// Only for block type MultiLeaders.
        /// </summary>
        public Block SourceBlock => TheMLeader.ContentType != Autodesk.AutoCAD.DatabaseServices.ContentType.BlockContent ? throw new System.InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MLEADER_NOT_BLOCK)) : AutoCADUtility.GetAutoCADObjectById(TheMLeader.BlockContentId) is BlockTableRecord blockDef ? new Block(blockDef) : null;

        /// <summary>
        /// The location of the multi-leader text.
        /// Only for text MultiLeader objects.
        /// </summary>
        public Autodesk.DesignScript.Geometry.Point TextLocation => TheMLeader.ContentType != Autodesk.AutoCAD.DatabaseServices.ContentType.MTextContent ? throw new System.InvalidOperationException(Resources.Resources.EXCEPTION_MLEADER_NOT_MTEXT) : TheMLeader.TextLocation.ToDyn();

        /// <summary>
        /// Sets the value of an attribute in a MultiLeader based on a specified tag.
        /// Only for block type MultiLeaders.
        /// </summary>
        /// <param name="attributeTag"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public Multileader SetBlockAttributeValueByTag(string attributeTag, string value)
        {
            if (TheMLeader.ContentType != Autodesk.AutoCAD.DatabaseServices.ContentType.BlockContent)
            {
                throw new System.InvalidOperationException(Resources.Resources.EXCEPTION_MLEADER_NOT_BLOCK);
            }

            ArgumentException.ThrowIfNullOrWhiteSpace(attributeTag, nameof(attributeTag));
            ArgumentNullException.ThrowIfNull(value!, nameof(value));

            ObjectId blockDefParentId = TheMLeader.BlockContentId;

            // This context is opened on the multileader's own database rather than the current
            // document, so the block definition is read from the drawing that owns the object.
            using (var docContext = new DocumentContext(TheMLeader.Database))
            {
                var attDefParent = docContext.Transaction.GetObject(blockDefParentId, OpenMode.ForRead) as BlockTableRecord;
                if (attDefParent != null)
                {
                    foreach (ObjectId id in attDefParent)
                    {
                        var attDef = docContext.Transaction.GetObject(id, OpenMode.ForRead) as AttributeDefinition;

                        if (attDef != null && string.Equals(attDef.Tag, attributeTag, System.StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The reference is fetched before the upgrade and then written back
                            // with SetBlockAttribute, because editing the returned reference does
                            // not apply the change by itself.
                            var attRef = TheMLeader.GetBlockAttribute(id);
                            TheMLeader.UpgradeOpen();
                            attRef.TextString = value;
                            TheMLeader.SetBlockAttribute(id, attRef);
                            TheMLeader.DowngradeOpen();
                            // Only the first definition whose tag matches is updated.
                            return this;
                        }
                    }
                }

                // Thrown when no attribute definition in the source block has a matching tag.
                throw new System.InvalidOperationException(string.Format(Resources.Resources.MULTILEADER_SETBLOCKATTRIBUTEVALUEBYTAG_BLOCK_0_NOT_FOUND, attributeTag));
            }
        }

        /// <summary>
        /// Set the the location of the placed block in a Multileader.
        /// Only for block type MultiLeaders.
        /// </summary>
        public Multileader SetBlockLocation(Autodesk.DesignScript.Geometry.Point blockLocation)
        {
            if (TheMLeader.ContentType != Autodesk.AutoCAD.DatabaseServices.ContentType.BlockContent)
            {
                throw new System.InvalidOperationException(Resources.Resources.EXCEPTION_MLEADER_NOT_BLOCK);
            }

            TheMLeader.UpgradeOpen();
            // The point is assigned as given, with no conversion from the current UCS.
            TheMLeader.BlockPosition = blockLocation.ToAc(); // mleader doesn't seem to require insertion to wcs
            TheMLeader.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Set the rotation of the block in degrees.
        /// Only for block type MultiLeaders.
        /// </summary>
        public Multileader SetBlockRotation(double blockRotation)
        {
            if (TheMLeader.ContentType != Autodesk.AutoCAD.DatabaseServices.ContentType.BlockContent)
            {
                throw new System.InvalidOperationException(Resources.Resources.EXCEPTION_MLEADER_NOT_BLOCK);
            }

            TheMLeader.UpgradeOpen();
            // Degrees are converted to the radians the API stores. For example, 90 becomes π/2.
            TheMLeader.BlockRotation = blockRotation.ToRad();
            TheMLeader.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// sets the scale of the block.
        /// Only for block type MultiLeaders.
        /// </summary>
        public Multileader SetBlockScale(double blockScale)
        {
            if (TheMLeader.ContentType != Autodesk.AutoCAD.DatabaseServices.ContentType.BlockContent)
            {
                throw new System.InvalidOperationException(Resources.Resources.EXCEPTION_MLEADER_NOT_BLOCK);
            }

            TheMLeader.UpgradeOpen();
            // The same factor is applied to X, Y and Z.
            TheMLeader.BlockScale = new Scale3d(blockScale);
            TheMLeader.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Sets the multileader style.
        /// </summary>
        public Multileader SetMultileaderStyle(string style)
        {
            // The style is resolved before the object is opened for write, so a failed lookup
            // leaves the multileader unchanged.
            ObjectId styleId = AutoCADUtility.GetMLeaderTableRecordId(style);

            TheMLeader.UpgradeOpen();
            TheMLeader.MLeaderStyle = styleId;
            TheMLeader.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Sets the overall scale factor of the Multileader.
        /// </summary>
        public Multileader SetOverallScale(double overallScale)
        {
            // Zero and negative scales are rejected before the object is opened for write.
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(overallScale, 0.0, nameof(overallScale));

            TheMLeader.UpgradeOpen();
            TheMLeader.Scale = overallScale;
            TheMLeader.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Set the block that is placed by a block type Multileader.
        /// Only for block type MultiLeaders.
        /// </summary>
        public Multileader SetSourceBlock(Block sourceBlock)
        {
            if (TheMLeader.ContentType != Autodesk.AutoCAD.DatabaseServices.ContentType.BlockContent)
            {
                throw new System.InvalidOperationException(Resources.Resources.EXCEPTION_MLEADER_NOT_BLOCK);
            }

            TheMLeader.UpgradeOpen();
            // Only the block id is replaced. Attribute references created for the previous block
            // are not rebuilt here.
            TheMLeader.BlockContentId = sourceBlock.Id;
            TheMLeader.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Set the location of the multi-leader text.
        /// Only for text MultiLeader objects.
        /// </summary>
        public Multileader SetTextLocation(Autodesk.DesignScript.Geometry.Point textLocation)
        {
            if(TheMLeader.ContentType != Autodesk.AutoCAD.DatabaseServices.ContentType.MTextContent)
            {
                throw new System.InvalidOperationException(Resources.Resources.EXCEPTION_MLEADER_NOT_MTEXT);
            }

            TheMLeader.UpgradeOpen();
            TheMLeader.TextLocation = textLocation.ToAc();
            TheMLeader.DowngradeOpen();

            return this;
        }

        public override string ToString()
        {
            // The style name may be null when the style id does not open as an MLeaderStyle.
            return $"Multileader(Layer = {TheMLeader.Layer}, Style = {MultileaderStyle})";
        }
    }
}
