using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes.Resources;
using Autodesk.AutoCAD.Runtime;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using DynamoServices;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Represents an AutoCAD Layer.
    /// </summary>
    public class Layer
    {
        /// <summary>
        /// This record is kept from the transaction that created the wrapper. The setters reopen it
        /// through Reopen before upgrading it to write.
        /// </summary>
        internal LayerTableRecord TheLayer { get; }

        internal Layer(LayerTableRecord layerRecord)
        {
            TheLayer = layerRecord;
        }

        /// <summary>
        /// Creates a new Layer with given name.
        /// </summary>
        /// 
        /// <param name="name">Name of layer.</param>
        /// <param name="document">The <see cref="Document"/> to create the layer for.</param>
        /// <param name="color">AutoCAD color.  The allowed types are: 
        /// - short value 0 = ByBlock, 256 = ByLayer, 1 to 255 = colorIndex,
        /// - Color (byName=…, byColor=…, AutoCAD=….), 
        /// - DSCore.Color (as returned by AutoCAD/Color nodes).
        /// </param>
        /// <param name="linetype">Linetype for this layer.</param>
        /// <param name="lineweight">Lineweight for this layer.</param>
        /// <param name="description">Layer description.</param>
        /// <param name="on">Set layer On (default).</param>
        /// <param name="frozen">Set layer Frozen (default is thawed).</param>
        /// <param name="locked">Set layer Locked (default is unlocked).</param>
        /// <param name="plottable">Set layer Plottable (default is plottable).</param>
        /// <param name="freezeInNewViewports">Set If true then this layer is frozen by default in new viewports (default is thawed).</param>
        /// <param name="transparency">A value from 0 to 90.</param>
        /// <returns>A new Layer.</returns>
        public static Layer ByName(string name, 
            [DefaultArgument("null")] Document document = null,
            [DefaultArgument("7")] object color = null,
            string linetype = "Continuous",
            string lineweight = "ByLineWeightDefault", 
            string description = "",
            bool on = true, 
            bool frozen = false, 
            bool locked = false,
            bool plottable = true, 
            bool freezeInNewViewports = false, 
            short transparency = 0)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(name, nameof(name));

            if (document == null)
            {
                document = Document.Current;
            }

            // A null color falls back to index 7, which matches the DefaultArgument shown to
            // Dynamo.
            color ??= 7;

            if (string.IsNullOrWhiteSpace(linetype))
            {
                linetype = "Continuous";
            }

            if (string.IsNullOrWhiteSpace(lineweight))
            {
                lineweight = "ByLineWeightDefault";
            }

            // The string is converted before the ByBlock/ByLayer check below, so those names are
            // accepted as input and then stored as the default lineweight.
            var dwgLineWeight = LineWeightExtensions.StringToLineweight(lineweight);

            // Change LineWeight.ByBlock and LineWeight.ByLayer to LineWeight.ByLineWeightDefault, since Layers don't support these values
            if (dwgLineWeight is LineWeight.ByBlock or LineWeight.ByLayer)
            {
                dwgLineWeight = LineWeight.ByLineWeightDefault;
            }

            // The linetype is resolved before the layer transaction opens, so an unknown linetype
            // throws before any layer is created or changed.
            var linetypeId = GetLinetypeTableRecord(linetype, document.AcDocument).Id;

            using (var ctx = new DocumentContext(document.AcDocument))
            {
                if (ctx.Transaction.GetObject(ctx.Database.LayerTableId, OpenMode.ForRead) is LayerTable layerTable)
                {
                    LayerTableRecord layerRecord;
                    bool isCurrentLayer = false;

                    if (layerTable.Has(name))
                    {
                        // The third argument opens the record even if it is erased, so an erased
                        // layer with this name is reused rather than a second one being added.
                        layerRecord = ctx.Transaction.GetObject(layerTable[name], OpenMode.ForWrite, true) as LayerTableRecord;
                        // Only an existing layer can be the current one, so a newly created record
                        // leaves this false and the freeze below is always applied to it.
                        isCurrentLayer = layerRecord.ObjectId == ctx.Database.Clayer;
                    }
                    else
                    {
                        // The table is upgraded to write only for the Add. It is then downgraded
                        // so the rest of the transaction holds it for read, as in the other
                        // branch.
                        layerTable.UpgradeOpen();
                        layerRecord = new LayerTableRecord { Name = name };
                        layerTable.Add(layerRecord);
                        ctx.Transaction.AddNewlyCreatedDBObject(layerRecord, true);
                        layerTable.DowngradeOpen();
                    }

                    // Name is assigned on both paths; a new record already has it from before the
                    // Add, and for an existing record it is the same name that Has matched.
                    layerRecord.Name = name;
                    layerRecord.LineWeight = dwgLineWeight;
                    layerRecord.LinetypeObjectId = linetypeId;
                    layerRecord.IsOff = !on;

                    // Don't freeze current Layer but log.
                    if (layerRecord.IsFrozen != frozen)
                    {
                        if (isCurrentLayer)
                        {
                            LogWarningMessageEvents.OnLogWarningMessage(Resources.Resources.EXCEPTION_MESSAGE_CANNOT_FREEZE_CURRENT_LAYER);
                        }
                        else
                        {
                            layerRecord.IsFrozen = frozen;
                        }
                    }
                    layerRecord.IsLocked = locked;
                    layerRecord.IsPlottable = plottable;
                    layerRecord.ViewportVisibilityDefault = freezeInNewViewports;
                    layerRecord.Description = description;

                    var transp = transparency.SetTransparency();
                    // A ByBlock or ByLayer transparency is not stored on a layer, so the record
                    // keeps its previous or default transparency.
                    if (!transp.IsByBlock && !transp.IsByLayer)
                    {
                        layerRecord.Transparency = transp;
                    }

                    Autodesk.AutoCAD.Colors.Color layerColor = color.SetColor();
                    // A null, ByBlock or ByLayer color is ignored here, leaving the existing or
                    // default layer color. SetColor throws instead for ByBlock and ByLayer.
                    if (layerColor != null && !layerColor.IsByBlock && !layerColor.IsByLayer)
                    {
                        layerRecord.Color = layerColor;
                    }

                    return new Layer(layerRecord);
                }
            }

            // This is reached only when the layer table cannot be read as a LayerTable.
            throw new ArgumentException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_LAYER_CAN_NOT_CREATE_LAYER, name));
        }

        /// <summary>
        /// Returns the LayerTableRecord with current Database (for internal use and debugging).
        /// Throws if not possible.
        /// </summary>
        /// <seealso cref="GetLayerTableRecord"/>
        /// <returns>The corresponding LayerTableRecord.</returns>
        [IsVisibleInDynamoLibrary(false)]
        private LayerTableRecord Reopen()
        {
            // The record is fetched through the layer's own database, not the current document, so
            // this works for layers of any open drawing.
            using (var ctx = new DocumentContext(TheLayer.Database))
            {
                if (ctx.Transaction.GetObject(TheLayer.ObjectId, OpenMode.ForRead) is
                    LayerTableRecord layerTableRecord)
                {
                    return layerTableRecord;
                }
            }

            throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_LAYER_CAN_NOT_GET_LAYER_RECORD);
        }

        /// <summary>
        /// Returns the LayerTableRecord with given name (for internal use and debugging).
        /// Throws if not possible.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        internal static LayerTableRecord GetLayerTableRecord(string name, Autodesk.AutoCAD.ApplicationServices.Document acDocument)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(name, nameof(name));

            if (acDocument != null)
            {
                using (var ctx = new DocumentContext(acDocument))
                {
                    if (ctx.Transaction.GetObject(ctx.Database.LayerTableId, OpenMode.ForRead) is LayerTable layerTable)
                    {
                        // Missing names get a dedicated not-existing message; the generic message
                        // at the end covers a missing document or unreadable table.
                        if (!layerTable.Has(name))
                        {
                            throw new ArgumentException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_LAYER_NOT_EXISTING, name));
                        }

                        if (ctx.Transaction.GetObject(layerTable[name], OpenMode.ForRead) is LayerTableRecord layerTableRecord)
                        {
                            return layerTableRecord;
                        }
                    }
                }
            }

            throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_LAYER_CAN_NOT_GET_LAYER_RECORD);
        }

        /// <summary>
        /// Returns the LinetypeTableRecord with name <paramref name="linetype"/>.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        private static LinetypeTableRecord GetLinetypeTableRecord(string linetype, Autodesk.AutoCAD.ApplicationServices.Document acDocument)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(linetype, nameof(linetype));

            if (acDocument != null)
            {
                using (var ctx = new DocumentContext(acDocument))
                {
                    if (ctx.Transaction.GetObject(ctx.Database.LinetypeTableId, OpenMode.ForRead) is LinetypeTable linetypeTable)
                    {
                        // An unknown linetype name throws with the name, rather than falling back
                        // to Continuous. The Continuous fallback in ByName applies only to an
                        // empty string.
                        if (!linetypeTable.Has(linetype))
                        {
                            throw new ArgumentException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_LINETYPE_NOT_EXISTING, linetype));
                        }

                        if (ctx.Transaction.GetObject(linetypeTable[linetype], OpenMode.ForRead) is
                            LinetypeTableRecord linetypeTableRecord)
                        {
                            return linetypeTableRecord;
                        }
                    }
                }
            }

            throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_LAYER_CAN_NOT_GET_LINETYPE_RECORD);
        }

        #region Querying

        /// <summary>
        /// The layer's linetype.
        /// </summary>
        public string Linetype
        {
            get
            {
                using (var ctx = new DocumentContext(TheLayer.Database))
                {
                    if (ctx.Transaction.GetObject(TheLayer.LinetypeObjectId, OpenMode.ForRead) is LinetypeTableRecord linetypeTableRecord)
                    {
                        return linetypeTableRecord.Name;
                    }
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Sets linetype.
        /// </summary>
        public Layer SetLinetype(string linetype)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(linetype, nameof(linetype));

            // The linetype is looked up in the document that owns this layer's database, not the
            // current document.
            var document = Application.DocumentManager.GetDocument(TheLayer.Database);
            var id = GetLinetypeTableRecord(linetype, document).Id;

            using (new DocumentContext(TheLayer.Database))
            {
                // If the layer already uses the requested linetype, nothing is opened for write.
                if (TheLayer.LinetypeObjectId != id)
                {
                    Reopen();
                    TheLayer.UpgradeOpen();
                    TheLayer.LinetypeObjectId = id;
                    TheLayer.DowngradeOpen();
                }
            }

            return this;
        }

        /// <summary>
        /// Gets the color of the layer. 
        /// Returns a Dynamo-compatible Color object and the color as AutoCAD color.
        /// </summary>
        /// <returns name="Color">Dynamo-compatible Color object with ARGB values</returns>
        /// <returns name="AutoCAD Color">Integer corresponding to the color index used in AutoCAD.</returns>
        [NodeCategory("Query")]
        [MultiReturn(new[] { "Color", "AutoCAD Color" })]
        public Dictionary<string, object> Color()
        {
            // ColorValue gives the resolved ARGB value, so an indexed color is also returned as
            // its RGB equivalent for Dynamo.
            var autoCadColor = TheLayer.Color.ColorValue;
     
            return new()
            {
                { "Color", DSCore.Color.ByARGB(autoCadColor.A, autoCadColor.R, autoCadColor.G, autoCadColor.B)},
                { "AutoCAD Color", TheLayer.Color.GetColor(false) }
            };
        }

        /// <summary>
        /// Sets the color of the layer.
        /// </summary>
        /// <param name="color">
        /// AutoCAD color.  The allowed types are:
        /// short value 
        ///  = index number 1 to 256 (including ByBlock and ByLayer, not supported).
        /// Color (byName=…, byColor=…, AutoCAD=….),
        /// DSCore.Color (as returned by AutoCAD/Color nodes).
        /// </param>
        public Layer SetColor(object color)
        {
            var col = color.SetColor();
            // ByBlock and ByLayer colors are rejected with an exception here, unlike ByName, which
            // silently skips them.
            if (col.IsByBlock || col.IsByLayer)
            {
                throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_BYLAYER_NOT_SUPPORTED);
            }

            Reopen();
            TheLayer.UpgradeOpen();
            TheLayer.Color = col;
            TheLayer.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Gets all layers of the current Document as a list.
        /// </summary>
        /// 
        /// <param name="document">The <see cref="Document"/> to get all layers for.</param>
        /// <returns>All layers of the Document as a list.</returns>
        [NodeCategory("Actions")]
        public static IList<Layer> GetLayers(Document document)
        {
            if (document == null)
            {
                document = Document.Current;
            }

            var layers = new List<Layer>();

            using (var ctx = new DocumentContext(document.AcDocument))
            {
                var db = ctx.Database;
                var tx = ctx.Transaction;

                if (tx.GetObject(db.LayerTableId, OpenMode.ForRead) is LayerTable table)
                {
                    // Every record in the table is wrapped, including layers the UI may hide,
                    // because no filter is applied.
                    foreach (ObjectId id in table)
                    {
                        if (tx.GetObject(id, OpenMode.ForRead) is LayerTableRecord layerTableRecord)
                        {
                            layers.Add(new Layer(layerTableRecord));
                        }
                    }
                }

                return layers;
            }
        }

        /// <summary>
        /// Gets AutoCAD Layer by name from document.
        /// </summary>
        /// 
        /// <param name="document">The <see cref="Document"/> to get the layer for.</param>
        /// <param name="name">Name of layer to get.</param>
        /// <returns>A <see cref="Layer"/> from the Document that matches the given name.</returns>

        [NodeCategory("Actions")]
        [CanUpdatePeriodically(true)]
        public static Layer GetLayerByName([DefaultArgument("null")] Document document = null, string name = null)
        {
            if (document == null)
            {
                document = Document.Current;
            }

            // The document default is applied first, so a missing document never causes the
            // failure here; only the name lookup can throw.
            ArgumentException.ThrowIfNullOrWhiteSpace(name, nameof(name));

            return new Layer(Layer.GetLayerTableRecord(name, document.AcDocument));
        }

        /// <summary>
        ///     Deletes this layer if it's not used by any entity and isn't the current layer.
        /// </summary>
        [NodeCategory("Actions")]
        public void Delete()
        {
            // IsUsed may reflect usage data up to 10 seconds old, so this check relies on that
            // cached result.
            if (IsUsed)
            {
                throw new InvalidOperationException(string.Format(
                    Resources.Resources.EXCEPTION_MESSAGE_LAYER_IN_USE,
                    TheLayer.Name));
            }

            // Every failure in the block, including the null-record exception thrown inside it and
            // any erase error, is replaced by the same can-not-be-deleted message, and the inner
            // exception is not kept.
            try
            {
                using (var ctx = new DocumentContext(TheLayer.Database))
                {
                    var objectToErase = ctx.Transaction
                        .GetObject(TheLayer.ObjectId, OpenMode.ForWrite) as LayerTableRecord;
                    if (objectToErase == null)
                    {
                        throw new InvalidOperationException(string.Format(
                            Resources.Resources.EXCEPTION_MESSAGE_BYLAYER_CAN_NOT_BE_DELETED,
                            TheLayer.Name));
                    }

                    objectToErase.Erase();
                }
            }
            catch
            {
                throw new InvalidOperationException(string.Format(
                    Resources.Resources.EXCEPTION_MESSAGE_BYLAYER_CAN_NOT_BE_DELETED,
                    TheLayer.Name));
            }
        }

        /// <summary>
        /// The layer's Description.
        /// </summary>
        public string Description => TheLayer.Description;

        /// <summary>
        /// Sets the layer's Description.
        /// </summary>
        public Layer SetDescription(string description)
        {
            Reopen();
            TheLayer.UpgradeOpen();
            TheLayer.Description = description;
            TheLayer.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Is this layer frozen in all viewports, including layout and model viewports?
        /// Useful in small scope.
        /// </summary>
        public bool IsFrozen => TheLayer.IsFrozen;

        /// <summary>
        /// Determines whether this layer is the current Layer.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public bool IsCurrent => TheLayer.ObjectId == Document.Current.AcDocument.Database.Clayer;

        /// <summary>
        /// Sets this layer's frozen state.
        /// </summary>
        /// <see cref="IsCurrent"/>.
        public Layer SetFrozen(bool frozen)
        {
            Reopen();

            if (TheLayer.IsFrozen == frozen)
            {
                return this; // nothing to do.
            }

            // Unfreezing the current layer is never needed, because a no-op check above returns
            // first. Only a freeze request on the current layer reaches this throw.
            if (IsCurrent)
            {
                throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_CANNOT_FREEZE_CURRENT_LAYER);
            }

            TheLayer.UpgradeOpen();
            TheLayer.IsFrozen = frozen;
            TheLayer.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Is it hidden from the COMMAND line and the Layer Properties Manager but not in the Layer dialog box?
        /// </summary>
        public bool IsHidden => TheLayer.IsHidden;

        /// <summary>
        /// Sets hidden status.
        /// </summary>
        public Layer SetHidden(bool hidden)
        {
            Reopen();
            TheLayer.UpgradeOpen();
            TheLayer.IsHidden = hidden;
            TheLayer.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Is this layer locked?
        /// </summary>
        public bool IsLocked => TheLayer.IsLocked;

        /// <summary>
        /// Sets the locked state of the layer.
        /// </summary>
        public Layer SetLocked(bool locked)
        {
            Reopen();
            TheLayer.UpgradeOpen();
            TheLayer.IsLocked = locked;
            TheLayer.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Is this layer on?
        /// </summary>
        public bool IsOn => !TheLayer.IsOff;

        /// <summary>
        /// Sets the layer On status.
        /// </summary>
        /// <param name="on">layer on if true else off.</param>
        public Layer SetOn(bool on)
        {
            Reopen();
            TheLayer.UpgradeOpen();
            TheLayer.IsOff = !on;
            TheLayer.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Is this layer Plotted?
        /// </summary>
        public bool IsPlottable => TheLayer.IsPlottable;

        public Layer SetPlottable(bool plottable)
        {
            Reopen();
            TheLayer.UpgradeOpen();
            TheLayer.IsPlottable = plottable;
            TheLayer.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Is this layer Reconciled?
        /// Can be useful if origin layer table is external.
        /// </summary>
        public bool IsReconciled => TheLayer.IsReconciled;

        /// <summary>
        /// Sets the reconciled state of the layer.
        /// </summary>
        public Layer SetReconciled(bool reconciled)
        {
            Reopen();
            TheLayer.UpgradeOpen();
            TheLayer.IsReconciled = reconciled;
            TheLayer.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Updates usage information that will be read with the "IsUsed" property.
        /// </summary>
        private static void GenerateUsageData(LayerTable table)
        {
            table.GenerateUsageData();
            // This records the local wall-clock time of the refresh. IsUsed compares it against
            // DateTime.Now, so moving the system clock can lengthen or shorten the 10 second
            // window.
            _lastLayerTableStatusUpdate = DateTime.Now;
        }
        /// <summary>
        /// This is true when entities reference this layer according to the layer table's last
        /// generated usage data.
        /// </summary>
        public bool IsUsed
        {
            get
            {
                // We'll update the LayerTable.LayerTableState if it hasn't been updated in 10 seconds.
                // This keeps this method fast if it's called several times, and also results in fast execution
                // when called from a Dynamo Node, where it's likely to be called several times, due to Dynamo's
                // tenancy to reevalute its graph too aggressively.
                if (DateTime.Now - _lastLayerTableStatusUpdate <= TimeSpan.FromSeconds(10))
                {
                    return TheLayer.IsUsed;
                }

                using (var ctx = new DocumentContext(TheLayer.Database))
                {
                    // The layer table is opened for write here before its usage data is
                    // regenerated. If it is not a LayerTable, the stored flag is returned and the
                    // timestamp stays unchanged, so the next call tries again.
                    if (ctx.Transaction.GetObject(TheLayer.Database.LayerTableId, OpenMode.ForWrite) is not
                        LayerTable table)
                    {
                        return TheLayer.IsUsed;
                    }
                    GenerateUsageData(table);
                    return TheLayer.IsUsed;
                }
            }
        }

        /// <summary>
        ///     The layer line weight as string.
        /// </summary>
        public string Lineweight => TheLayer.LineWeight.ToDyn();

        /// <summary>
        ///     Sets the layer's lineweight.
        /// </summary>
        /// <param name="lineweight">Line weight of layer.</param>
        public Layer SetLineweight(string lineweight)
        {
            var lw = LineWeightExtensions.StringToLineweight(lineweight);
            // ByLayer and ByBlock are not valid on a layer, so this returns without changing
            // anything and without reporting an error. ByName maps the same values to the default
            // lineweight instead.
            if (lw is LineWeight.ByLayer or LineWeight.ByBlock)
            {
                return this;
            }

            Reopen();
            TheLayer.UpgradeOpen();
            TheLayer.LineWeight = lw;
            TheLayer.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Returns the layer's name.
        /// </summary>
        public string Name => TheLayer.Name;

        public Layer SetName(string name)
        {
            Reopen();
            TheLayer.UpgradeOpen();
            TheLayer.Name = name;
            TheLayer.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// The plot style name
        /// </summary>
        public string PlotStyle => TheLayer.PlotStyleName;

        public Layer SetPlotStyle(string plotStyle)
        {
            // PlotStyleMode true means the drawing uses color-dependent plot styles, in which a
            // layer's plot style name cannot be set.
            if (TheLayer.Database.PlotStyleMode)
            {
                throw new InvalidOperationException(Resources.Resources.EXCEPTION_MESSAGE_CANNOT_MODIFY_PLOT_STYLE);
            }

            // The name is matched case-insensitively against the current document's plot styles,
            // not the layer's own database, and is then stored with the caller's spelling.
            if (!Document.Current.PlotStyles.Any(ps => string.Equals(ps, plotStyle, StringComparison.OrdinalIgnoreCase)))
            {
                throw new InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_PLOT_STYLE_NOT_FOUND, plotStyle));

            }

            Reopen();
            TheLayer.UpgradeOpen();
            TheLayer.PlotStyleName = plotStyle;
            TheLayer.DowngradeOpen();

            return this;
        }

        /// <summary>
        ///     The Layer's Transparency
        /// </summary>
        /// <returns>An integer between 0 and 90</returns>
        public int Transparency
        {
            get
            {
                var transp = TheLayer.Transparency;
                // Alpha 255 is fully opaque and maps to 0; lower alpha gives higher values. For
                // example, alpha 128 gives (255 - 128) * 100 / 255 = 49.8, which rounds to 50, and
                // alpha 26 gives 89.8, which rounds to 90. A ByLayer transparency reports 0.
                return (transp.IsByLayer) ? 0 : Convert.ToInt32((255.0 - Convert.ToInt16(transp.Alpha)) * 100 / 255);
            }
        }

        /// <summary>
        ///     Sets the Layer's Transparency
        /// </summary>
        /// <param name="transparency">A value from 0 to 90</param>
        public Layer SetTransparency(double transparency)
        {
            // The value is converted before the record is opened, so a conversion failure leaves
            // the layer untouched. Unlike ByName, ByBlock and ByLayer results are written as they
            // are.
            var transp = transparency.SetTransparency();
            Reopen();
            TheLayer.UpgradeOpen();
            TheLayer.Transparency = transp;
            TheLayer.DowngradeOpen();

            return this;
        }

        /// <summary>
        ///     Whether the layer has overrides.
        /// </summary>
        public bool HasOverrides => TheLayer.HasOverrides;

        /// <summary>
        ///     If true then this layer is frozen by default in new viewports.
        /// </summary>
        public bool FreezeInNewViewports => TheLayer.ViewportVisibilityDefault;

        /// <summary>
        ///     Sets If true then this layer is frozen by default in new viewports.
        /// </summary>
        public Layer SetFreezeInNewViewports(bool freezeInNewViewports)
        {
            Reopen();
            TheLayer.UpgradeOpen();
            TheLayer.ViewportVisibilityDefault = freezeInNewViewports;
            TheLayer.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Returns a string that represents the layer.
        /// </summary>
        /// <returns>The layer's name as string.</returns>
        public override string ToString()
        {
            // Only the name is shown, so two layers with the same name in different drawings print
            // identically.
            return $"Layer(Name = {TheLayer.Name})";
        }

        #endregion

        /// <summary>
        /// DateTime.MinValue makes the first IsUsed call always regenerate usage data.
        /// </summary>
        private static DateTime _lastLayerTableStatusUpdate = DateTime.MinValue;
    }
}
