using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.Settings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        /// <summary>
        /// Returns the Object Id of the AutoCAD existing tablestyle with the desired name or
        /// creates another AutoCAD TableStyle created and returns its id in the database.
        /// </summary>
        /// <param name="tsLocked">Locked transaction, in order to avoid problems when adding entities</param>
        /// <param name="cvxTableStyle">Preferred tablestyle settings</param>
        /// <param name="useExistingAcadStyle">Use an AutoCAD existing tablestyle if found</param>
        /// <param name="strExistingAcadTableStyleName">Name of the AutoCAD existing tablestyle</param>
        /// <returns></returns>
        internal static KeyValuePair<ObjectId, string> CreateOrGetExistingAcadTableStyle(Transaction tsLocked, TableStyle cvxTableStyle, bool useExistingAcadStyle, string strExistingAcadTableStyleName)
        {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database acadDb = doc.Database;

            ObjectId acadTableStyleId = ObjectId.Null;
            string acadTableStyleName = @"ProjectExplorer";

            using (DBDictionary acadTableStylesDic = tsLocked.GetObject(acadDb.TableStyleDictionaryId, OpenMode.ForWrite) as DBDictionary)
            {
                // When reuse is requested and the name exists, nothing is created or changed and
                // the caller's name is returned as given. A missing name falls through to creating
                // a new style even when reuse was requested.
                if (useExistingAcadStyle && acadTableStylesDic.Contains(strExistingAcadTableStyleName))
                {
                    acadTableStyleId = acadTableStylesDic.GetAt(strExistingAcadTableStyleName);
                    return new KeyValuePair<ObjectId, string>(acadTableStyleId, strExistingAcadTableStyleName);
                }

                // The style is built fully in memory before it is posted, so every setting below
                // applies before the object enters the database.
                Autodesk.AutoCAD.DatabaseServices.TableStyle acadTableStyle = new Autodesk.AutoCAD.DatabaseServices.TableStyle();

                /// Define colors for the new <see cref="Autodesk.AutoCAD.DatabaseServices.TableStyle"/>.
                /// 2 is Title
                /// 4 is Header
                /// 1 is Data
                if (cvxTableStyle.ShowBackground)
                {
                    // Background colors are set only when backgrounds are shown; otherwise the new
                    // style keeps its default background for every row type.
                    acadTableStyle.SetBackgroundColor(cvxTableStyle.BgColorTitleRow.ToAcadColor(), (int)RowType.TitleRow);
                    acadTableStyle.SetBackgroundColor(cvxTableStyle.BgColorHeaderRow.ToAcadColor(), (int)RowType.HeaderRow);
                    acadTableStyle.SetBackgroundColor(cvxTableStyle.BgColorDataRows.ToAcadColor(), (int)RowType.DataRow);
                }
                // Text colors are applied on every path, independent of the background setting.
                acadTableStyle.SetColor(cvxTableStyle.FgColorTitleRow.ToAcadColor(), (int)RowType.TitleRow);
                acadTableStyle.SetColor(cvxTableStyle.FgColorHeaderRow.ToAcadColor(), (int)RowType.HeaderRow);
                acadTableStyle.SetColor(cvxTableStyle.FgColorDataRows.ToAcadColor(), (int)RowType.DataRow);

                /// Defines colors (Autodesk.AutoCAD.Colors.Color) for each grid line on all the rows, where
                /// gridLineMask: Combine the DataRow, HeaderRow, TitleRow values to define the grid lines to assign colors (for one value use the RowType enum values)

                // Set outer grid color - gridLineMask - Outer (45)
                acadTableStyle.SetGridColor(cvxTableStyle.BorderColor.ToAcadColor(), (int)GridLineType.OuterGridLines, (int)RowType.TitleRow | (int)RowType.HeaderRow | (int)RowType.DataRow);

                // Set inner grid color - gridLineMask - Inner (18)
                acadTableStyle.SetGridColor(cvxTableStyle.BorderColor.ToAcadColor(), (int)GridLineType.InnerGridLines, (int)RowType.TitleRow | (int)RowType.HeaderRow | (int)RowType.DataRow);

                /// Defines grid line weight (AutoCAD style enum values) for each grid line on all the rows, where
                /// gridLineMask: Combine the DataRow, HeaderRow, TitleRow values to define the grid lines to assign colors (for one value use the RowType enum values)
                acadTableStyle.SetGridLineWeight(cvxTableStyle.BorderWidth, (int)GridLineType.AllGridLines, (int)RowType.TitleRow | (int)RowType.HeaderRow | (int)RowType.DataRow);

                /// Defines if the border (Boolean value) is visible for each grid line on all the rows, where
                /// gridLineMask: Combine the DataRow, HeaderRow, TitleRow values to define the grid lines to assign colors (for one value use the RowType enum values)
                acadTableStyle.SetGridVisibility(cvxTableStyle.ShowBorder, (int)GridLineType.AllGridLines, (int)RowType.TitleRow | (int)RowType.HeaderRow | (int)RowType.DataRow);

                /// Defines text heights for each row type
                acadTableStyle.SetTextHeight(cvxTableStyle.FontSizeTitleRow, (int)RowType.TitleRow);
                acadTableStyle.SetTextHeight(cvxTableStyle.FontSizeHeaderRow, (int)RowType.HeaderRow);
                acadTableStyle.SetTextHeight(cvxTableStyle.FontSizeDataRows, (int)RowType.DataRow);

                /// Defines text style properties
                /// Title
                ObjectId titleTxtStyleId = CreateOrGetExistingAcadTextStyle(tsLocked, cvxTableStyle.PreferredTitleFont);
                // A row keeps the style's default text style when no usable text style id comes
                // back for its preferred font.
                if (IsValidObjectId(titleTxtStyleId))
                {
                    acadTableStyle.SetTextStyle(titleTxtStyleId, (int)RowType.TitleRow);
                }

                /// Define text style properties
                /// Header
                ObjectId headerTxtStyleId = CreateOrGetExistingAcadTextStyle(tsLocked, cvxTableStyle.PreferredHeaderFont);
                if (IsValidObjectId(headerTxtStyleId))
                {
                    acadTableStyle.SetTextStyle(headerTxtStyleId, (int)RowType.HeaderRow);
                }

                /// Define text style properties
                /// Data
                ObjectId dataTxtStyleId = CreateOrGetExistingAcadTextStyle(tsLocked, cvxTableStyle.PreferredFont);
                if (IsValidObjectId(dataTxtStyleId))
                {
                    acadTableStyle.SetTextStyle(dataTxtStyleId, (int)RowType.DataRow);
                }

                /// Define cells TableStyle margins
                acadTableStyle.HorizontalCellMargin = cvxTableStyle.CellMarginHorizontal;
                acadTableStyle.VerticalCellMargin = cvxTableStyle.CellMarginVertical;

                // The title row is always kept visible, whatever the preferred settings say.
                acadTableStyle.IsTitleSuppressed = false;

                ///
                /// Find if there's any duplicate names in the TableStyle DB Dictionary
                ///
                int iRow = 1;

                // The loop stops at the first free suffix, so the name fills the lowest gap: with
                // "ProjectExplorer - (1)" and "(3)" present, the new style gets "(2)". Only the
                // suffixed form is probed; a bare "ProjectExplorer" entry does not affect the
                // count.
                while (acadTableStylesDic.Contains("ProjectExplorer" + " - (" + iRow.ToString() + ")"))
                {
                    iRow++;
                }
                // The base name here is the value assigned above, while the probe in the loop uses
                // its own literal; both must stay the same text or the uniqueness check tests a
                // different name than the one posted.
                acadTableStyleName = acadTableStyleName + " - (" + iRow.ToString() + ")";

                ///
                /// There's no other style with that name, and we can add the new style to the TableStyle DB Dictionary
                ///
                acadTableStyleId = acadTableStyle.PostTableStyleToDatabase(acadDb, acadTableStyleName);

                // The new style must be handed to the transaction after posting so it is committed
                // or rolled back together with the caller's work; the caller owns the commit.
                tsLocked.AddNewlyCreatedDBObject(acadTableStyle, true);

                /// Returns a valid Id to the new TableStyle
                /// Otherwise set current to the Database current TableStyle
                if (!IsValidObjectId(acadTableStyleId))
                {
                    // If posting gave no usable id, the database's current table style is returned
                    // instead, but the returned name is still the generated one, so the pair may
                    // not match.
                    acadTableStyleId = acadDb.Tablestyle;
                }
            }

            return new KeyValuePair<ObjectId, string>(acadTableStyleId, acadTableStyleName);

        }


        /// <summary>
        /// Get AutoCAD TableStyles Dictionary from the current database with <see langword="key"/> 'value' pairs of
        /// <see cref="Autodesk.AutoCAD.DatabaseServices.ObjectId"/> and their <see cref="System.String"/> names.
        /// </summary>
        /// <returns></returns>
        internal static Dictionary<string, ObjectId> GetAcadTableStyleDictionaryByName()
        {
            // Keys are style names; a name is unique within the dictionary, so Add does not meet a
            // duplicate key here.
            Dictionary<string, ObjectId> tableStyleIdList = new Dictionary<string, ObjectId>();
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database acdb = doc.Database;

            using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
            {
                using (DBDictionary objBlocks = ts.GetObject(acdb.TableStyleDictionaryId, OpenMode.ForRead) as DBDictionary)
                {
                    // A missing or non-dictionary object yields an empty result rather than an
                    // exception.
                    if (objBlocks != null)
                    {
                        foreach (DBDictionaryEntry item in objBlocks)
                        {
                            // Entries whose id is not usable are left out, so the result can hold
                            // fewer items than the dictionary.
                            if (IsValidObjectId(item.Value))
                                tableStyleIdList.Add(item.Key, item.Value);
                        }
                    }
                }
            }
            return tableStyleIdList;
        }


        /// <summary>
        /// Get AutoCAD TableStyles Dictionary from the current database with <see langword="key"/> 'value' pairs of
        /// <see cref="Autodesk.AutoCAD.DatabaseServices.ObjectId"/> and their <see cref="System.String"/> names.
        /// </summary>
        /// <returns></returns>
        internal static Dictionary<ObjectId, string> GetAcadTableStyleDictionaryByObjectId()
        {
            // Keyed by id instead of name, giving reverse lookup from a stored style id to its
            // display name.
            Dictionary<ObjectId, string> tableStyleIdList = new Dictionary<ObjectId, string>();
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database acdb = doc.Database;

            using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
            {
                using (DBDictionary objBlocks = ts.GetObject(acdb.TableStyleDictionaryId, OpenMode.ForRead) as DBDictionary)
                {
                    if (objBlocks != null)
                    {
                        foreach (DBDictionaryEntry item in objBlocks)
                        {
                            // Entries whose id is not usable are skipped, as in the name-keyed
                            // variant.
                            if (IsValidObjectId(item.Value))
                            tableStyleIdList.Add(item.Value, item.Key);
                        }
                    }
                }
            }
            return tableStyleIdList;
        }


        /// <summary>
        /// Get the amount of AutoCAD TextStyle records that by design may throw errors in the UI text rendering.
        /// </summary>
        /// <returns></returns>
        internal static int GetInvalidTextStyleTableRecordCount()
        {
            // Counts text styles, not fonts: a style with a bad primary font and a bad big font
            // still adds one.
            int invalidTextStyleCount = 0;

            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
            {
                using (SymbolTable st = (SymbolTable)ts.GetObject(doc.Database.TextStyleTableId, OpenMode.ForRead))
                {
                    foreach (ObjectId styleId in st)
                    {
                        if (IsValidObjectId(styleId))
                        {
                            using (TextStyleTableRecord textRecord = (TextStyleTableRecord)ts.GetObject(styleId, OpenMode.ForRead))
                            {
                                // A record that does not come back is skipped and not counted as
                                // invalid.
                                if (textRecord == null)
                                    continue;

                                // A style with no font file names, or only TrueType files, stays
                                // valid without any file check.
                                bool isValidFont = true;
                                ///Doesn't work well with DrawingText class and some More/Less controls
                                ///Design choice to avoid those nasty renderer exceptions
                                /// 
                                if (!string.IsNullOrEmpty(textRecord.FileName) && Path.GetExtension(textRecord.FileName)
                                        .ToUpperInvariant().TrimStart('.') != "TTF")
                                    isValidFont = isValidFontFile(textRecord.FileName, textRecord.Name);

                                // The big font is only checked when the primary font passed, so
                                // one failure is enough to mark the style.
                                if (isValidFont && !string.IsNullOrEmpty(textRecord.BigFontFileName) && Path.GetExtension(textRecord.BigFontFileName)
                                        .ToUpperInvariant().TrimStart('.') != "TTF")
                                    isValidFont = isValidFontFile(textRecord.BigFontFileName, textRecord.Name);

                                if (!(isValidFont))
                                    invalidTextStyleCount += 1;
                            }
                        }
                    }
                }
            }
            return invalidTextStyleCount;
        }


        /// <summary>
        /// Get a valid <see cref="System.Collections.Generic.List<KeyValuePair>"/> (
        /// <see cref="Autodesk.AutoCAD.DatabaseServices.ObjectId"/>, <see cref="System.String"/> value ) that is not null or
        /// with valid values.
        /// </summary>
        /// <param name="ts">Transaction that opens the database used to retrieve the style items</param>
        /// <param name="doSort">Sorts the returned dictionary</param>
        /// <returns></returns>
        /// 
        internal static List<KeyValuePair<ObjectId, string>> GetAssemblyStylesList(Transaction ts, bool doSort)
        {
            List<KeyValuePair<ObjectId, string>> list = new List<KeyValuePair<ObjectId, string>>();

            Autodesk.Civil.ApplicationServices.CivilDocument doc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;

            // With no active civil document an empty list is returned, so callers never receive
            // null.
            if (doc == null) return list;
            using AssemblyStyleCollection styleColl = doc.Styles.AssemblyStyles;
            foreach (ObjectId styleId in styleColl)
            {
                // Invalid ids and objects that are not assembly styles are dropped, so the list
                // may be shorter than the collection.
                if (IsValidObjectId(styleId))
                {
                    using (AssemblyStyle style = ts.GetObject(styleId, OpenMode.ForRead) as AssemblyStyle)
                    {
                        if (style == null)
                            continue;
                        list.Add(new KeyValuePair<ObjectId, string>(styleId, style.Name));
                    }
                }
            }
            // Sorting is optional; unsorted results keep the collection's own order.
            if (doSort)
                list.Sort(sortByObjectStyleName);

            return list;
        }


        /// <summary>
        /// Get a valid <see cref="System.Collections.Generic.List<KeyValuePair>"/> (
        /// <see cref="Autodesk.AutoCAD.DatabaseServices.ObjectId"/>, <see cref="System.String"/> value ) that is not null or
        /// with valid values.
        /// </summary>
        /// <param name="ts">Transaction that opens the database used to retrieve the style items</param>
        /// <param name="doSort">Sorts the returned dictionary</param>
        /// <returns></returns>
        /// 
        internal static List<KeyValuePair<ObjectId, string>> GetCodeSetStylesList(Transaction ts, bool doSort)
        {
            List<KeyValuePair<ObjectId, string>> list = new List<KeyValuePair<ObjectId, string>>();

            Autodesk.Civil.ApplicationServices.CivilDocument doc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;

            // Same pattern as the other style lists: no document gives an empty list, and ids not
            // opening as code set styles are skipped.
            if (doc == null) return list;
            using CodeSetStyleCollection styleColl = doc.Styles.CodeSetStyles;
            foreach (ObjectId styleId in styleColl)
            {
                if (IsValidObjectId(styleId))
                {
                    using (CodeSetStyle style = ts.GetObject(styleId, OpenMode.ForRead) as CodeSetStyle)
                    {
                        if (style == null)
                            continue;
                        list.Add(new KeyValuePair<ObjectId, string>(styleId, style.Name));
                    }
                }
            }
            if (doSort)
                list.Sort(sortByObjectStyleName);

            return list;
        }


        /// <summary>
        /// Get a valid <see cref="System.Collections.Generic.List{T}"/> of the codes held by a code set style.
        /// </summary>
        /// <param name="ts">Transaction that opens the database used to retrieve the style items</param>
        /// <param name="doSort">Sorts the returned list</param>
        /// <returns></returns>
        /// 
        internal static List<string> GetPointCodesFromCodeSetStyle(Transaction ts, ObjectId styleId, bool doSort, ref string codeSetStyleName)
        {
            List<string> list = new List<string>();

            // An unusable id returns an empty list and leaves the caller's name unchanged.
            if (!IsValidObjectId(styleId)) return list;

            using (CodeSetStyle style = ts.GetObject(styleId, OpenMode.ForRead) as CodeSetStyle)
            {
                if (style == null)
                    return list;

                // The name is written back before codes are read, so the caller gets it even when
                // the style holds no codes.
                codeSetStyleName = style.Name;
                /// Just to be sure, set the subentity type before retrieving the codes
                style.SubentityStyleType = SubassemblySubentityStyleType.LinkType;

                // Codes are added as found, so duplicates across entries stay in the list.
                foreach (CodeSetStyleItem styleItem in style)
                {
                    list.Add(styleItem.Code);
                }
            }

            // Sorting uses the default string comparison of the current culture.
            if (doSort)
                list.Sort();

            return list;
        }


        /// <summary>
        /// Get a valid <see cref="System.Collections.Generic.List<KeyValuePair>"/> (
        /// <see cref="Autodesk.AutoCAD.DatabaseServices.ObjectId"/>, <see cref="System.String"/> value ) that is not null or
        /// with valid values.
        /// </summary>
        /// <param name="ts">Transaction that opens the database used to retrieve the style items</param>
        /// <param name="doSort">Sorts the returned dictionary</param>
        /// <returns></returns>
        /// 
        internal static List<KeyValuePair<ObjectId, string>> GetAlignmentDesignCheckSetsList(Transaction ts, bool doSort)
        {
            List<KeyValuePair<ObjectId, string>> list = new List<KeyValuePair<ObjectId, string>>();

            Autodesk.Civil.ApplicationServices.CivilDocument doc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;

            // Design check sets are listed the same way as styles: invalid or unopenable ids are
            // dropped, and no document yields an empty list.
            if (doc == null) return list;
            using AlignmentDesignCheckSetCollection styleColl = doc.Styles.AlignmentDesignCheckSets;
            foreach (ObjectId styleId in styleColl)
            {
                if (IsValidObjectId(styleId))
                {
                    using (AlignmentDesignCheckSet style = ts.GetObject(styleId, OpenMode.ForRead) as AlignmentDesignCheckSet)
                    {
                        if (style == null)
                            continue;
                        list.Add(new KeyValuePair<ObjectId, string>(styleId, style.Name));
                    }
                }
            }
            if (doSort)
                list.Sort(sortByObjectStyleName);

            return list;
        }


        /// <summary>
        /// Get a valid <see cref="System.Collections.Generic.List<KeyValuePair>"/> (
        /// <see cref="Autodesk.AutoCAD.DatabaseServices.ObjectId"/>, <see cref="System.String"/> value ) that is not null or
        /// with valid values.
        /// </summary>
        /// <param name="ts">Transaction that opens the database used to retrieve the style items</param>
        /// <param name="doSort">Sorts the returned dictionary</param>
        /// <returns></returns>
        /// 
        internal static List<KeyValuePair<ObjectId, string>> GetAlignmentStylesList(Transaction ts, bool doSort)
        {
            List<KeyValuePair<ObjectId, string>> list = new List<KeyValuePair<ObjectId, string>>();

            Autodesk.Civil.ApplicationServices.CivilDocument doc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;

            // No active civil document yields an empty list rather than null.
            if (doc == null) return list;
            using AlignmentStyleCollection styleColl = doc.Styles.AlignmentStyles;
            foreach (ObjectId styleId in styleColl)
            {
                if (IsValidObjectId(styleId))
                {
                    using (AlignmentStyle style = ts.GetObject(styleId, OpenMode.ForRead) as AlignmentStyle)
                    {
                        if (style == null)
                            continue;
                        list.Add(new KeyValuePair<ObjectId, string>(styleId, style.Name));
                    }
                }
            }
            if (doSort)
                list.Sort(sortByObjectStyleName);

            return list;
        }


        /// <summary>
        /// Get a valid <see cref="System.Collections.Generic.List<KeyValuePair>"/> (
        /// <see cref="Autodesk.AutoCAD.DatabaseServices.ObjectId"/>, <see cref="System.String"/> value ) that is not null or
        /// with valid values.
        /// </summary>
        /// <param name="ts">Transaction that opens the database used to retrieve the style items</param>
        /// <param name="doSort">Sorts the returned dictionary</param>
        /// <returns></returns>
        /// 
        internal static List<KeyValuePair<ObjectId, string>> GetProfileStylesList(Transaction ts, bool doSort)
        {
            List<KeyValuePair<ObjectId, string>> list = new List<KeyValuePair<ObjectId, string>>();

            Autodesk.Civil.ApplicationServices.CivilDocument doc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;

            // No active civil document yields an empty list rather than null.
            if (doc == null) return list;
            using ProfileStyleCollection styleColl = doc.Styles.ProfileStyles;
            foreach (ObjectId styleId in styleColl)
            {
                if (IsValidObjectId(styleId))
                {
                    using (ProfileStyle style = ts.GetObject(styleId, OpenMode.ForRead) as ProfileStyle)
                    {
                        if (style == null)
                            continue;
                        list.Add(new KeyValuePair<ObjectId, string>(styleId, style.Name));
                    }
                }
            }
            if (doSort)
                list.Sort(sortByObjectStyleName);

            return list;
        }


        /// <summary>
        /// Get a valid <see cref="System.Collections.Generic.List<KeyValuePair>"/> (
        /// <see cref="Autodesk.AutoCAD.DatabaseServices.ObjectId"/>, <see cref="System.String"/> value ) that is not null or
        /// with valid values.
        /// </summary>
        /// <param name="ts">Transaction that opens the database used to retrieve the style items</param>
        /// <param name="doSort">Sorts the returned dictionary</param>
        /// <returns></returns>
        /// 
        internal static List<KeyValuePair<ObjectId, string>> GetSampleLineStylesList(Transaction ts, bool doSort)
        {
            List<KeyValuePair<ObjectId, string>> list = new List<KeyValuePair<ObjectId, string>>();

            Autodesk.Civil.ApplicationServices.CivilDocument doc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            
            // No active civil document yields an empty list rather than null.
            if (doc == null) return list;
            using SampleLineStyleCollection styleColl = doc.Styles.SampleLineStyles;
            foreach (ObjectId styleId in styleColl)
            {
                if (IsValidObjectId(styleId))
                {
                    using (SampleLineStyle style = ts.GetObject(styleId, OpenMode.ForRead) as SampleLineStyle)
                    {
                        if (style == null)
                            continue;
                        list.Add(new KeyValuePair<ObjectId, string>(styleId, style.Name));
                    }
                }
            }
            if (doSort)
                list.Sort(sortByObjectStyleName);

            return list;
        }


        /// <summary>
        /// Get a valid <see cref="System.Collections.Generic.List<KeyValuePair>"/> (
        /// <see cref="Autodesk.AutoCAD.DatabaseServices.ObjectId"/>, <see cref="System.String"/> value ) that is not null or
        /// with valid values.
        /// </summary>
        /// <param name="ts">Transaction that opens the database used to retrieve the style items</param>
        /// <param name="doSort">Sorts the returned dictionary</param>
        /// <returns></returns>
        /// 
        internal static List<KeyValuePair<ObjectId, string>> GetSurfaceStylesList(Transaction ts, bool doSort)
        {
            List<KeyValuePair<ObjectId, string>> list = new List<KeyValuePair<ObjectId, string>>();

            Autodesk.Civil.ApplicationServices.CivilDocument doc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;

            // No active civil document yields an empty list rather than null.
            if (doc == null) return list;
            using SurfaceStyleCollection styleColl = doc.Styles.SurfaceStyles;
            foreach (ObjectId styleId in styleColl)
            {
                if (IsValidObjectId(styleId))
                {
                    using (SurfaceStyle style = ts.GetObject(styleId, OpenMode.ForRead) as SurfaceStyle)
                    {
                        if (style == null)
                            continue;
                        list.Add(new KeyValuePair<ObjectId, string>(styleId, style.Name));
                    }
                }
            }
            if (doSort)
                list.Sort(sortByObjectStyleName);

            return list;
        }


        /// <summary>
        /// Get a valid <see cref="System.Collections.Generic.List<KeyValuePair>"/> (
        /// <see cref="Autodesk.AutoCAD.DatabaseServices.ObjectId"/>, <see cref="System.String"/> value ) that is not null or
        /// with valid values.
        /// </summary>
        /// <param name="ts">Transaction that opens the database used to retrieve the style items</param>
        /// <param name="doSort">Sorts the returned dictionary</param>
        /// <returns></returns>
        /// 
        internal static List<KeyValuePair<ObjectId, string>> GetPointStylesList(this Transaction ts, bool doSort)
        {
            List<KeyValuePair<ObjectId, string>> list = new List<KeyValuePair<ObjectId, string>>();

            Autodesk.Civil.ApplicationServices.CivilDocument doc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;

            // No active civil document yields an empty list rather than null.
            if (doc == null) return list;
            using PointStyleCollection styleColl = doc.Styles.PointStyles;
            foreach (ObjectId styleId in styleColl)
            {
                if (IsValidObjectId(styleId))
                {
                    using (PointStyle style = ts.GetObject(styleId, OpenMode.ForRead) as PointStyle)
                    {
                        if (style == null)
                            continue;
                        list.Add(new KeyValuePair<ObjectId, string>(styleId, style.Name));
                    }
                }
            }
            if (doSort)
                list.Sort(sortByObjectStyleName);

            return list;
        }


        /// <summary>
        /// Get a valid <see cref="System.Collections.Generic.List<KeyValuePair>"/> (
        /// <see cref="Autodesk.AutoCAD.DatabaseServices.ObjectId"/>, <see cref="System.String"/> value ) that is not null or
        /// with valid values.
        /// </summary>
        /// <param name="ts">Transaction that opens the database used to retrieve the style items</param>
        /// <param name="doSort">Sorts the returned dictionary</param>
        /// <returns></returns>
        /// 
        internal static List<KeyValuePair<ObjectId, string>> GetCorridorStylesList(Transaction ts, bool doSort)
        {
            List<KeyValuePair<ObjectId, string>> list = new List<KeyValuePair<ObjectId, string>>();

            Autodesk.Civil.ApplicationServices.CivilDocument doc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;

            // No active civil document yields an empty list rather than null.
            if (doc == null) return list;
            using CorridorStyleCollection styleColl = doc.Styles.CorridorStyles;
            foreach (ObjectId styleId in styleColl)
            {
                if (IsValidObjectId(styleId))
                {
                    using (CorridorStyle style = ts.GetObject(styleId, OpenMode.ForRead) as CorridorStyle)
                    {
                        if (style == null)
                            continue;
                        list.Add(new KeyValuePair<ObjectId, string>(styleId, style.Name));
                    }
                }
            }
            if (doSort)
                list.Sort(sortByObjectStyleName);

            return list;
        }
    }
}
