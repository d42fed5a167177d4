/*
 * Wraps an AutoCAD database layout so Dynamo can list layouts, look one up by name, rename them,
 * reorder their tabs, read their viewports and apply named page setups. Every read opens a
 * DocumentContext on a database and fetches objects through its Transaction, mostly in read mode,
 * upgrading to write only for the moment of a change. Lookups scan the database's layout
 * dictionary and recognise the model space layout by comparing each layout's block table record id
 * with the model space block's id. That comparison lets GetLayouts skip model space, lets
 * GetLayoutByName refuse it, and lets SetName refuse to take its name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.DesignScript.Runtime;
using DynamoServices;
using Dynamo.Graph.Nodes;
using Autodesk.AutoCAD.DynamoNodes.Resources;


namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Holds one database layout. Every member re-reads data through a new DocumentContext instead
    /// of caching anything beyond that layout object.
    /// </summary>
    [RegisterForTrace]
    public class Layout
    {
        /// <summary>
        /// The wrapped database layout, set once by the constructor. Reorder and ApplyPageSetup
        /// upgrade it, or a fresh copy of it, for writing and then downgrade it.
        /// </summary>
        internal Autodesk.AutoCAD.DatabaseServices.Layout TheLayout { get; }

        internal Layout(Autodesk.AutoCAD.DatabaseServices.Layout acLayout)
        {
            TheLayout = acLayout;
        }

        /// <summary>
        /// Fetches the layout again by its ObjectId in a new context, so the result belongs to that
        /// context's transaction. It throws ArgumentException when the id does not resolve to a
        /// Layout.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        private Autodesk.AutoCAD.DatabaseServices.Layout Reopen()
        {
            using (var ctx = new DocumentContext(TheLayout.Database))
            {
                if (ctx.Transaction.GetObject(TheLayout.ObjectId, OpenMode.ForRead) is
                    Autodesk.AutoCAD.DatabaseServices.Layout layout) return layout;

                throw new ArgumentException(Resources.Resources.EXCEPTION_MESSAGE_LAYER_CAN_NOT_GET_LAYER_RECORD);
            }
        }

        /// <summary>
        /// Reads the layout's block table record only to get its name, then resolves the Dynamo
        /// Block by that name in Document.Current.
        /// </summary>
        public Block Block
        {
            get
            {
                //context-check
                using (var ctx = new DocumentContext(TheLayout.Database))
                {
                    var blockId = TheLayout.BlockTableRecordId;
                    BlockTableRecord blockRecord =
                        ctx.Transaction.GetObject(blockId, OpenMode.ForRead) as BlockTableRecord;

                    return Block.GetBlockByName(Document.Current, blockRecord.Name);
                }
            }
        }

        /// <summary>
        /// Scans the layout dictionary of Document.Current's database for a key equal to
        /// layoutName, using case-sensitive ==. It returns null when the dictionary is missing or
        /// nothing matches. A non-blank pageSetupName is applied to the match through
        /// ApplyPageSetup.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        private static Layout ByName(string layoutName, string pageSetupName = "",
            [DefaultArgument("null")] Document document = null)
        {
            //context-check
            ArgumentException.ThrowIfNullOrWhiteSpace(layoutName);

            Layout result = null;
            using (DocumentContext ctx = new DocumentContext(Document.Current.AcDocument.Database))
            {
                DBDictionary layoutDictionary =
                    ctx.Transaction.GetObject(ctx.Database.LayoutDictionaryId, OpenMode.ForRead) as DBDictionary;

                if (layoutDictionary == null) return result;

                foreach (DBDictionaryEntry entry in layoutDictionary)
                {
                    if (entry.Key == layoutName)
                    {
                        Autodesk.AutoCAD.DatabaseServices.Layout acLayout = (Autodesk.AutoCAD.DatabaseServices.Layout)
                            ctx.Transaction.GetObject(entry.Value, OpenMode.ForRead);
                        if (acLayout != null)
                        {
                            result = new Layout(acLayout);
                            if (!string.IsNullOrWhiteSpace(pageSetupName))
                                result.ApplyPageSetup(pageSetupName);
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Wraps every viewport from GetViewports, then drops the first one, so only user-made
        /// viewports remain.
        /// </summary>
        public List<Viewport> Viewports
        {
            get
            {
                var result = new List<Viewport>();
                using (DocumentContext ctx = new DocumentContext(TheLayout.Database))
                {
                    foreach (var viewId in TheLayout.GetViewports())
                    {
                        var acView = (Autodesk.AutoCAD.DatabaseServices.Viewport)ctx.Transaction.GetObject(viewId,
                            OpenMode.ForRead);
                        result.Add(new Viewport(acView, false));
                    }

                    // With zero or one viewport there is no user viewport, so an empty list is
                    // returned before RemoveAt(0) could fail.
                    if (result.Count < 2) return new List<Viewport>();

                    // There are a total of N+1 viewports in this layout; N user viewports,
                    // plus a default first viewport (ViewportNumber 1) that is the main
                    // connection to model space. So we remove the first; the remainder is
                    // user-made viewports only, and an empty list if there are none. 
                    result.RemoveAt(0);
                    return result;
                }
            }
        }

        /// <summary>
        /// Returns the first user viewport, in GetViewports order, whose area contains the
        /// converted point, or null when none does.
        /// </summary>
        public Viewport ViewportByPoint(Autodesk.DesignScript.Geometry.Point point)
        {
            //context-check
            using (var ctx = new DocumentContext(TheLayout.Database))
            {
                var acPoint = point.ToAc();
                foreach (var viewId in TheLayout.GetViewports())
                {
                    var acView = (Autodesk.AutoCAD.DatabaseServices.Viewport)ctx.Transaction.GetObject(viewId,
                        OpenMode.ForRead);

                    // There are a total of N+1 viewports in this layout; N user viewports,
                    // plus a default first viewport (ViewportNumber 1) that is the main
                    // connection to model space.
                    if (acView.Number != 1)
                    {
                        var view = new Viewport(acView, false);
                        if (view.ContainsPoint(acPoint)) return view;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Get all layouts except model space layout from a document.
        /// </summary>
        /// <param name="document">If document is null, current document will be used.</param>
        /// <returns name="layouts">A list of layouts.</returns>
        public static IList<Layout> GetLayouts(Document document)
        {
            if (document == null)
                document = Document.Current;

            //context-check
            IList<Layout> result = new List<Layout>();
            using (var ctx = new DocumentContext(document.AcDocument.Database))
            {
                // The model space block's id is the marker used below to tell the model layout
                // apart from paper layouts.
                Block modelSpace = AutoCADUtility.GetBlockByName(BlockTableRecord.ModelSpace);
                DBDictionary dbDictionary =
                    ctx.Transaction.GetObject(ctx.Database.LayoutDictionaryId, OpenMode.ForRead) as DBDictionary;
                if (dbDictionary != null)
                {
                    // Results follow the dictionary's enumeration order, not TabOrder. Entries
                    // that are not Layout objects are ignored.
                    foreach (DBDictionaryEntry entry in dbDictionary)
                    {
                        if (ctx.Transaction.GetObject(entry.Value, OpenMode.ForRead) is
                            Autodesk.AutoCAD.DatabaseServices.Layout acLayout)
                        {
                            //Skip model space layout
                            if (acLayout.BlockTableRecordId == modelSpace.Id)
                            {
                                continue;
                            }

                            var layout = new Layout(acLayout);
                            result.Add(layout);
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Get a specific layout from a document. Model space layout can not be accessed by this method.
        /// Use Document.ModelSpace property for accessing model space layout. 
        /// </summary>
        /// <param name="name">The name of the Dynamo Layout.</param>
        /// <param name="document">The Document where the Dynamo Layout resides.</param>
        /// <returns></returns>
        [NodeCategory("Actions")]
        public static Layout GetLayoutByName(string name, [DefaultArgument("null")] Document document = null)
        {
            if (document == null)
                document = Document.Current;

            //context-check
            using (var ctx = new DocumentContext(document.AcDocument.Database))
            {
                DBDictionary dbDictionary =
                    ctx.Transaction.GetObject(ctx.Database.LayoutDictionaryId, OpenMode.ForRead) as DBDictionary;
                if (dbDictionary != null)
                {
                    foreach (DBDictionaryEntry entry in dbDictionary)
                    {
                        if (ctx.Transaction.GetObject(entry.Value, OpenMode.ForRead) is
                            Autodesk.AutoCAD.DatabaseServices.Layout acLayout)
                        {
                            if (string.Equals(acLayout?.LayoutName, name, StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (acLayout.BlockTableRecordId ==
                                    AutoCADUtility.GetBlockByName(BlockTableRecord.ModelSpace).Id)
                                {
                                    throw new InvalidOperationException(
                                        Resources.Resources.EXCEPTION_ATTEMPTING_TO_ACCESS_THE_MODEL_SPACE_LAYOUT);
                                }

                                return new Layout(acLayout);
                            }
                        }
                    }
                }

                throw new InvalidOperationException(
                    string.Format(Resources.Resources.EXCEPTION_LAYOUT_NOT_FOUND, name));
            }
        }

        public string Name => TheLayout.LayoutName;

        /// <summary>
        /// Sets a Layout's name.
        /// </summary>
        /// <param name="name">The name of the Layout.</param>
        /// <returns></returns>
        public Layout SetName(string name)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(name);

            if (name.Equals(GetModelSpaceLayoutName(null), StringComparison.InvariantCultureIgnoreCase))
            {
                throw new InvalidOperationException(string.Format(
                    Resources.Resources.LAYOUT_SETNAME_A_LAYOUT_NAMED_0_ALREADY_EXISTS,
                    name));
            }

            // A layout whose name equals this layout's own current name is excluded from the clash
            // check, so changing only the case, for example "Layout1" to "LAYOUT1", is allowed.
            if (GetLayouts(Document.Current)
                .Any(temp => temp.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase) &&
                             !temp.Name.Equals(Name, StringComparison.InvariantCultureIgnoreCase)))
            {
                throw new InvalidOperationException(string.Format(
                    Resources.Resources.LAYOUT_SETNAME_A_LAYOUT_NAMED_0_ALREADY_EXISTS,
                    name));
            }

            // LayoutManager renames by the old name, so this works on the current document's
            // layouts.
            LayoutManager.Current.RenameLayout(Name, name);

            return this;
        }

        /// <summary>
        /// Finds the layout whose block record is model space and returns its name, or "" when
        /// there is no layout dictionary or no match.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        private static string GetModelSpaceLayoutName(Document document)
        {
            if (document == null)
                document = Document.Current;

            //context-check
            using (var ctx = new DocumentContext(document.AcDocument.Database))
            {
                Block modelSpace = AutoCADUtility.GetBlockByName(BlockTableRecord.ModelSpace);
                DBDictionary dbDictionary =
                    ctx.Transaction.GetObject(ctx.Database.LayoutDictionaryId, OpenMode.ForRead) as DBDictionary;
                if (dbDictionary != null)
                {
                    foreach (DBDictionaryEntry entry in dbDictionary)
                    {
                        var acLayout = ctx.Transaction.GetObject(entry.Value, OpenMode.ForRead) as
                            Autodesk.AutoCAD.DatabaseServices.Layout;
                        if (acLayout.BlockTableRecordId == modelSpace.Id)
                        {
                            return acLayout.LayoutName;
                        }
                    }
                }

                return "";
            }
        }

        public int TabOrder => TheLayout.TabOrder;

        /// <summary>
        /// Reorder the layouts in a document.
        /// </summary>
        /// <param name="layouts">The layouts to be reordered.
        /// The input layouts can only include layouts of in a same document.
        /// The number of input layouts must be the same with the total number of layouts in the document.</param>
        /// <returns>The first layout in the input layout list.</returns>
        [NodeCategory("Actions")]
        public static Layout Reorder(List<Layout> layouts)
        {
            IList<Layout> allLayouts = GetLayouts(Document.Current);

            if (layouts.Count != allLayouts.Count)
                throw new InvalidOperationException(
                    "The number of input Layouts should match the total number of Layouts in the Document (excluding Model Space).");

            foreach (var layout in layouts)
            {
                layout.TheLayout.UpgradeOpen();
                // IndexOf returns the first occurrence. Layout does not override Equals, so this
                // compares references.
                layout.TheLayout.TabOrder = layouts.IndexOf(layout) + 1;
                layout.TheLayout.DowngradeOpen();
            }

            Document.Current.AcDocument.Editor.Regen();
            return GetLayoutByName(layouts[0].Name);
        }

        /// <summary>
        /// Get the layout's page setup
        /// </summary>
        public string PageSetup => TheLayout.PlotSettingsName;

        /// <summary>
        /// Apply a page setup for the given layout.
        /// </summary>
        /// <param name="pageSetupName">A page setup name.
        /// If the given page setup name does not exist in the document,
        /// an Exception will be thrown.
        /// </param>
        public Layout ApplyPageSetup(string pageSetupName)
        {
            //context-check
            using (var ctx = new DocumentContext(TheLayout.Database))
            {
                if (ctx.Database == null)
                    return this;

                if (TheLayout.PlotSettingsName == pageSetupName)
                    return this;

                DBDictionary plotSettingDictionary = (DBDictionary)ctx.Transaction.GetObject(
                    ctx.Database.PlotSettingsDictionaryId,
                    OpenMode.ForRead);

                if (TheLayout.PlotSettingsName != pageSetupName && plotSettingDictionary.Contains(pageSetupName))
                {
                    var copySource =
                        plotSettingDictionary.GetAt(pageSetupName).GetObject(OpenMode.ForRead) as PlotSettings;
                    var copyDestination = (Autodesk.AutoCAD.DatabaseServices.Layout)ctx.Transaction.GetObject(
                        TheLayout.ObjectId, OpenMode.ForRead);
                    // CopyFrom needs the layout open for write, so it is upgraded only around the
                    // copy and then downgraded back to read.
                    copyDestination.UpgradeOpen();
                    copyDestination.CopyFrom(copySource);
                    copyDestination.DowngradeOpen();

                    // 'TextHoles' (a property of the hatch pattern) is not
                    // copied so the easiest/cheapest way to fix it is to
                    // regen. + It keeps a consistent behavior with the
                    // AutoCAD UI. 
                    Document.Current.AcDocument.Editor.Regen();
                }
                else if (TheLayout.PlotSettingsName != pageSetupName && !plotSettingDictionary.Contains(pageSetupName))
                {
                    throw new InvalidOperationException(
                        string.Format(Resources.Resources.LAYOUT_APPLYPAGESETUP_PAGE_SETUP_0_NOT_FOUND, pageSetupName));
                }

                return this;
            }
        }

        [IsVisibleInDynamoLibrary(false)]
        public static IList<string> PageSetups
        {
            get
            {
                var result = new List<string>();
                using (var ctx = new DocumentContext(Document.Current.AcDocument))
                {
                    var plotSettingDictionary = (DBDictionary)ctx.Transaction.GetObject(
                        ctx.Database.PlotSettingsDictionaryId,
                        OpenMode.ForRead);

                    foreach (DBDictionaryEntry entry in plotSettingDictionary)
                    {
                        var plotSetting = (PlotSettings)ctx.Transaction.GetObject(
                            entry.Value,
                            OpenMode.ForRead);

                        //exclude model space page settings
                        if (!plotSetting.ModelType)
                            result.Add(plotSetting.PlotSettingsName);
                    }

                    return result;
                }
            }
        }

        public override string ToString()
        {
            // Shows only the layout name, for example "Layout(Name = Layout1)".
            return $"Layout(Name = {TheLayout.LayoutName})";
        }
    }
}
