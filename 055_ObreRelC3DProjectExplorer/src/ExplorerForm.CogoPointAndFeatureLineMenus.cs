/*
 * Runs context-menu actions on the explorer form that change COGO points and site feature lines in
 * the active drawing. Each add method builds a menu item whose Tag carries its targets (point
 * numbers, feature line object ids or cached feature line points) and wires the item to a click
 * handler. The style handlers read the current value in a first transaction, show an edit dialog
 * seeded with it, then on OK lock the document, write in a second transaction and rebuild the
 * cached rows in cogoPoints_forMainUI. The feature line handlers write in one locked transaction
 * and then refill the feature line list view. Most handlers end by calling
 * processStaleDynamicObjectSetActions.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lets the user pick one point label style for every point named in the menu item's Tag.
        /// The choices are the sorted label styles with a none entry at index 0, preselected to the
        /// first selected row's current style. On OK each valid point gets the chosen style and its
        /// cached row is rebuilt, so the list view shows the new value without a full refill.
        /// </summary>
        private void click_CogoPointsMenuItem_PointLabelStyle(object sender, EventArgs e)
        {
            ListView lvCogoPoints = this.lvCogoPoints;
            Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            CivilDocument civilDocument = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            if (lvCogoPoints.SelectedIndices.Count == 0)
            {
                return;
            }
            // The Tag was set when the menu item was built and holds point numbers, which are
            // resolved to object ids in the transaction below.
            List<uint> tag = (List<uint>)((ToolStripMenuItem)sender).Tag;
            List<ObjectId> pointObjectIdListFromPointNumbersList = new List<ObjectId>();
            List<int> nums = new List<int>();
            // Selected row indices are copied so that position i can be paired with position i of
            // the resolved object id list when cached rows are replaced; the pairing holds only
            // while both lists have the same order and length.
            foreach (int selectedIndex in lvCogoPoints.SelectedIndices)
            {
                nums.Add(selectedIndex);
            }
            // Index into the choice list; it stays 0, the none entry, when the current style is
            // not found among the listed styles.
            int labelStyle = 0;
            Dictionary<int, string> nums2 = new Dictionary<int, string>();
            List<KeyValuePair<ObjectId, string>> labelStylesListByType = new List<KeyValuePair<ObjectId, string>>();
            using (Transaction transaction = mdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                pointObjectIdListFromPointNumbersList = NetApi.GetPointObjectIdListFromPointNumbersList(transaction, tag);
                ObjectId objectId = ObjectId.Null;
                // The current style is read through the cached handle of the first selected row. A
                // failed cast leaves objectId as ObjectId.Null, which then matches the inserted
                // none entry.
                using (CogoPoint cogoPoint = transaction.GetObject(NetApi.ConvertHandleAsHexStringToObjectId(transaction, this.cogoPoints_forMainUI[nums[0]].AutoCADHandle), OpenMode.ForRead, openErased: false, forceOpenOnLockedLayer: false) as CogoPoint)
                {
                    if (cogoPoint != null)
                    {
                        objectId = cogoPoint.LabelStyleId;
                    }
                }
                labelStylesListByType = NetApi.GetLabelStylesListByType(transaction, civilDocument.Styles.LabelStyles.PointLabelStyles.LabelStyles, doSort: true);
				// Inserting at index 0 shifts every real style up by one, so the dialog index and
				// the list position stay equal. For example, sorted styles A and B become none, A,
				// B, and picking index 2 writes B's id.
				labelStylesListByType.Insert(0, new KeyValuePair<ObjectId, string>(ObjectId.Null, CvxStringConversions.strNone));
                // Starts at -1 so the first increment gives 0, which makes each dictionary key
                // equal to the entry's position in labelStylesListByType.
                int num = -1;
                foreach (KeyValuePair<ObjectId, string> item in labelStylesListByType)
                {
                    num++;
                    nums2.Add(num, item.Value);
                    if (item.Key == objectId)
                    {
                        labelStyle = num;
                    }
                }
            }
            // labelStyle is passed by ref, so on OK it holds the index picked in the dialog; any
            // other result returns before the drawing is touched.
            if (showEditEnumForm(Localizer.GetString("EXUI_Set_Point_Label_Style"), Localizer.GetString("EXUI_Point_Label_Style"), ref labelStyle, nums2, true) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            bool transformSettingsEnabled = NetApi.AreTransformSettingsEnabled();
            // The document stays locked for the write transaction and is released only after the
            // commit.
            using (mdiActiveDocument.LockDocument())
            {
                using Transaction transaction2 = mdiActiveDocument.Database.TransactionManager.StartTransaction();
                // Unsorted id-to-name lookups are built once per click and handed to
                // GetCogoPointDetails for every point, so each rebuilt row can show style names.
                Dictionary<ObjectId, string> pointStyles = NetApi.GetPointStylesList(transaction2, doSort: false).ToDictionary((KeyValuePair<ObjectId, string> x) => x.Key, (KeyValuePair<ObjectId, string> x) => x.Value);
                Dictionary<ObjectId, string> labelStyles = NetApi.GetLabelStylesListByType(transaction2, civilDocument.Styles.LabelStyles.PointLabelStyles.LabelStyles, doSort: false).ToDictionary((KeyValuePair<ObjectId, string> x) => x.Key, (KeyValuePair<ObjectId, string> x) => x.Value);
                for (int i = 0; i < pointObjectIdListFromPointNumbersList.Count; i++)
                {
                    ObjectId objectId2 = pointObjectIdListFromPointNumbersList[i];
                    if (NetApi.IsValidObjectId(objectId2))
                    {
                        using CogoPoint cogoPoint2 = transaction2.GetObject(objectId2, OpenMode.ForWrite) as CogoPoint;
                        if (cogoPoint2 != null)
                        {
                            // The property is assigned only when it differs from the chosen
                            // style's id.
                            if (cogoPoint2.LabelStyleId != labelStylesListByType[labelStyle].Key)
                            {
                                cogoPoint2.LabelStyleId = labelStylesListByType[labelStyle].Key;
                            }
                            // The row is rebuilt even when the style did not change, so every
                            // cached entry reflects the state read in this transaction.
                            this.cogoPoints_forMainUI[nums[i]] = NetApi.GetCogoPointDetails(transaction2, cogoPoint2, pointStyles, labelStyles, transformSettingsEnabled, this.layoutStyle_explorerUI);
                        }
                    }
                }
                // Nothing is saved unless this commit runs; an exception before it leaves the
                // using block and disposes the transaction uncommitted.
                transaction2.Commit();
            }
            // Only a repaint is needed because the rows were already replaced in
            // cogoPoints_forMainUI.
            lvCogoPoints.Invalidate();
            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// Builds the rename item. Its Tag carries the point numbers that the click handler
        /// resolves, and isEnabled lets the caller show the item greyed out.
        /// </summary>
        private ToolStripMenuItem addCogoPointsMenuItem_PointName(List<uint> myPointNumbersList, bool isEnabled)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Point_Names_Open"),
                Tag = myPointNumbersList,
                Enabled = isEnabled
            };
            menuItem.Click += click_CogoPointsMenuItem_PointName;
            return menuItem;
        }

        /// <summary>
        /// Renames every point in the Tag to one name. The dialog opens with the first resolved
        /// point's current name and reopens until the name passes the character check or the user
        /// cancels. The name is then written per point, and a cached row is updated only when the
        /// write reports success.
        /// </summary>
        private void click_CogoPointsMenuItem_PointName(object sender, EventArgs e)
        {
            ListView lvCogoPoints = this.lvCogoPoints;
            Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            if (lvCogoPoints.SelectedIndices.Count == 0)
            {
                return;
            }
            List<uint> tag = (List<uint>)((ToolStripMenuItem)sender).Tag;
            List<ObjectId> pointObjectIdListFromPointNumbersList = new List<ObjectId>();
            List<int> list = new List<int>();
            foreach (int selectedIndex in lvCogoPoints.SelectedIndices)
            {
                list.Add(selectedIndex);
            }
            string str = string.Empty;
            using (Transaction tr = mdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                pointObjectIdListFromPointNumbersList = NetApi.GetPointObjectIdListFromPointNumbersList(tr, tag);
                using CogoPoint cogoPoint = tr.GetObject(pointObjectIdListFromPointNumbersList[0], OpenMode.ForRead, openErased: false, forceOpenOnLockedLayer: false) as CogoPoint;
                if (cogoPoint != null)
                {
                    str = cogoPoint.PointName;
                }
            }
            // The loop runs while the check returns false, so the dialog keeps reappearing with
            // the last entered text until a name is accepted; cancel returns with nothing changed.
            bool showFormAgain = false;
            while (!showFormAgain)
            {
                if (showEditStringForm(Localizer.GetString("UICaption_SetValue"), Localizer.GetString("EXUI_Point_Name"), ref str, true) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                showFormAgain = NetApi.CheckObjectNameForIllegalCharacters(str, "^[^<>/\\\\+\":;=|,*?']+$");
            }
            for (int i = 0; i < pointObjectIdListFromPointNumbersList.Count; i++)
            {
                // The write call gets the same pattern as the dialog check. The && keeps invalid
                // ids from reaching SetObjectName.
                if (NetApi.IsValidObjectId(pointObjectIdListFromPointNumbersList[i]) && NetApi.SetObjectName(pointObjectIdListFromPointNumbersList[i], str, "^[^<>/\\\\+\":;=|,*?']+$"))
                {
                    // list[i] pairs the i-th resolved id with the i-th selected row, so both lists
                    // must line up in order.
                    cogoPoints_forMainUI[list[i]].Name = str;
                }
            }
            lvCogoPoints.Invalidate();
        }

        /// <summary>
        /// Builds the point style item with the same Tag and enabled handling as the rename item.
        /// </summary>
        private ToolStripMenuItem addCogoPointsMenuItem_PointStyle(List<uint> myPointNumbersList, bool isEnabled)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Point_Styles_Open"),
                Tag = myPointNumbersList,
                Enabled = isEnabled
            };
            menuItem.Click += click_CogoPointsMenuItem_PointStyle;
            return menuItem;
        }

        /// <summary>
        /// Follows the same flow as the label style handler, but for point styles. The sorted point
        /// style list gets a none entry at 0 and is preselected to the first resolved point's
        /// style. Each valid point is then updated and its cached row rebuilt.
        /// </summary>
        private void click_CogoPointsMenuItem_PointStyle(object sender, EventArgs e)
        {
            ListView lvCogoPoints = this.lvCogoPoints;
            Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            CivilDocument civilDocument = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            if (lvCogoPoints.SelectedIndices.Count == 0)
            {
                return;
            }
            List<uint> tag = (List<uint>)((ToolStripMenuItem)sender).Tag;
            List<ObjectId> pointObjectIdListFromPointNumbersList = new List<ObjectId>();
            List<int> nums = new List<int>();
            foreach (int selectedIndex in lvCogoPoints.SelectedIndices)
            {
                nums.Add(selectedIndex);
            }
            int pointStyle = 0;
            Dictionary<int, string> nums2 = new Dictionary<int, string>();
            List<KeyValuePair<ObjectId, string>> pointStylesList = new List<KeyValuePair<ObjectId, string>>();
            using (Transaction transaction = mdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                pointObjectIdListFromPointNumbersList = NetApi.GetPointObjectIdListFromPointNumbersList(transaction, tag);
                ObjectId objectId = ObjectId.Null;
                // Here the current style comes from the first resolved object id, not from the
                // cached handle. A failed cast leaves ObjectId.Null, which preselects none.
                using (CogoPoint cogoPoint = transaction.GetObject(pointObjectIdListFromPointNumbersList[0], OpenMode.ForRead, openErased: false, forceOpenOnLockedLayer: false) as CogoPoint)
                {
                    if (cogoPoint != null)
                    {
                        objectId = cogoPoint.StyleId;
                    }
                }
                pointStylesList = NetApi.GetPointStylesList(transaction, doSort: true);
				// As with label styles, none at 0 keeps the dialog index equal to the list
				// position that is read again at the write step.
				pointStylesList.Insert(0, new KeyValuePair<ObjectId, string>(ObjectId.Null, CvxStringConversions.strNone));
				int num = -1;
                foreach (KeyValuePair<ObjectId, string> item in pointStylesList)
                {
                    num++;
                    nums2.Add(num, item.Value);
                    if (item.Key == objectId)
                    {
                        pointStyle = num;
                    }
                }
            }
            if (showEditEnumForm(Localizer.GetString("EXUI_Set_Point_Style"), Localizer.GetString("EXUI_Point_Style"), ref pointStyle, nums2, true) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            bool transformSettingsEnabled = NetApi.AreTransformSettingsEnabled();
            using (mdiActiveDocument.LockDocument())
            {
                using Transaction transaction2 = mdiActiveDocument.Database.TransactionManager.StartTransaction();
                Dictionary<ObjectId, string> pointStyles = NetApi.GetPointStylesList(transaction2, doSort: false).ToDictionary((KeyValuePair<ObjectId, string> x) => x.Key, (KeyValuePair<ObjectId, string> x) => x.Value);
                // Both dictionaries are passed because GetCogoPointDetails receives point style
                // and label style names for each rebuilt row.
                Dictionary<ObjectId, string> labelStyles = NetApi.GetLabelStylesListByType(transaction2, civilDocument.Styles.LabelStyles.PointLabelStyles.LabelStyles, doSort: false).ToDictionary((KeyValuePair<ObjectId, string> x) => x.Key, (KeyValuePair<ObjectId, string> x) => x.Value);
                for (int i = 0; i < pointObjectIdListFromPointNumbersList.Count; i++)
                {
                    ObjectId objectId2 = pointObjectIdListFromPointNumbersList[i];
                    if (NetApi.IsValidObjectId(objectId2))
                    {
                        using CogoPoint cogoPoint2 = transaction2.GetObject(objectId2, OpenMode.ForWrite) as CogoPoint;
                        if (cogoPoint2 != null)
                        {
                            // pointStylesList is the sorted list with none inserted in the first
                            // transaction, so pointStyle indexes the same entries the dialog
                            // showed.
                            if (cogoPoint2.StyleId != pointStylesList[pointStyle].Key)
                            {
                                cogoPoint2.StyleId = pointStylesList[pointStyle].Key;
                            }
                            cogoPoints_forMainUI[nums[i]] = NetApi.GetCogoPointDetails(transaction2, cogoPoint2, pointStyles, labelStyles, transformSettingsEnabled, layoutStyle_explorerUI);
                        }
                    }
                }
                transaction2.Commit();
            }
            lvCogoPoints.Invalidate();
            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// Builds the constant elevation item; its Tag holds feature line object ids rather than
        /// point numbers.
        /// </summary>
        private ToolStripMenuItem addSiteFeatureLineMenuItem_ConstantElevation(List<ObjectId> objectIds, bool isEnabled)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Constant_Elevation_Open"),
                Tag = objectIds,
                Enabled = isEnabled
            };
            menuItem.Click += click_SiteFeatureLineMenuItem_ConstantElevation;
            return menuItem;
        }

        /// <summary>
        /// Builds the constant grade item for whole feature lines; the click handler holds each
        /// line's first point elevation.
        /// </summary>
        private ToolStripMenuItem addSiteFeatureLineMenuItem_ConstantGradeHoldStart(List<ObjectId> objectIds, bool isEnabled)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Constant_Grade_Open"),
                Tag = objectIds,
                Enabled = isEnabled
            };
            menuItem.Click += click_SiteFeatureLineMenuItem_ConstantGradeHoldStart;
            return menuItem;
        }

        /// <summary>
        /// Applies one grade to every feature line in the Tag. Each line's first point keeps its
        /// elevation, and every later point is set to that elevation plus grade times its distance
        /// along the line. Lines with fewer than two points are left as they are, and the list view
        /// is refilled afterwards.
        /// </summary>
        private void click_SiteFeatureLineMenuItem_ConstantGradeHoldStart(object sender, EventArgs e)
        {
            ListView lvSiteFeaturelines = this.lvSiteFeaturelines;
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            if (lvSiteFeaturelines.SelectedItems.Count == 0)
            {
                return;
            }
            // Starts at zero; the dialog shows it with the slope decimal places from the layout
            // style.
            double value = 0.0;
            if (showEditSlopeGradeForm(Localizer.GetString("EXUI_Set_Grade_Percent"), this.layoutStyle_explorerUI.SlopeDecimalPlaces, ref value, true) != DialogResult.OK)
            {
                return;
            }
            List<ObjectId> list = (List<ObjectId>)toolStripMenuItem.Tag;
            Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (mdiActiveDocument.LockDocument())
            {
                using Transaction transaction = mdiActiveDocument.Database.TransactionManager.StartTransaction();
                foreach (ObjectId item in list)
                {
                    if (NetApi.IsValidObjectId(item))
                    {
                        using FeatureLine featureLine = transaction.GetObject(item, OpenMode.ForWrite) as FeatureLine;
                        if (featureLine != null)
                        {
                            using Point3dCollection siteFeatureLinePoints = NetApi.GetSiteFeatureLinePoints(transaction, featureLine);
                            // A single point has no run to grade, so only lines with two or more
                            // points are edited.
                            if (siteFeatureLinePoints.Count > 1)
                            {
                                bool isClosed = NetApi.IsSiteFeatureLineClosed(transaction, featureLine, siteFeatureLinePoints);
                                // The first point's elevation is the hold value for the whole
                                // line.
                                double z = siteFeatureLinePoints[0].Z;
                                for (int i = 0; i < siteFeatureLinePoints.Count; i++)
                                {
                                    // Index 0 is skipped because it is the hold point, and on a
                                    // closed line the last index is skipped too. For example, with
                                    // z 100 and grade 0.02, a point at distance 50 gets 100 + 0.02
                                    // × 50 = 101.
                                    if (i != 0 && (!isClosed || i != siteFeatureLinePoints.Count - 1))
                                    {
                                        // The distance is measured along the feature line from its
                                        // start, not in a straight line from the first point.
                                        double distAtPoint = featureLine.GetDistAtPoint(siteFeatureLinePoints[i]);
                                        featureLine.SetPointElevation(i, z + value * distAtPoint);
                                    }
                                }
                            }
                            continue;
                        }
                    }
                }
                // All lines share one transaction, so their changes commit together.
                transaction.Commit();
            }
            // Refills from the drawing instead of patching rows. The names of the currently
            // selected rows and the filter id stored in the dropdown's Tag are passed in.
            fillSiteFeatureLinesListView(rebuildColumns: false, lvSiteFeaturelines, tCtrlFeatureLines, ssSiteFeaturelines, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvSiteFeaturelines), (ObjectId)ddSiteFilterFeatureLines.Tag, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// Sets every point of each feature line in the Tag to one elevation. The dialog is seeded
        /// with the first cached point's Z, or 0 when no points are cached.
        /// </summary>
        private void click_SiteFeatureLineMenuItem_ConstantElevation(object sender, EventArgs e)
        {
            ListView lvSiteFeaturelines = this.lvSiteFeaturelines;
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            if (lvSiteFeaturelines.SelectedItems.Count == 0)
            {
                return;
            }
            double value = 0.0;
            // The cached point list only supplies the default value shown in the dialog.
            if (siteFeatureLinePoints_forMainUI.Count > 0)
            {
                value = siteFeatureLinePoints_forMainUI[0].Coordinate.Z;
            }
            if (showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), this.layoutStyle_explorerUI.WorldDecimalPlaces, ref value, true) != DialogResult.OK)
            {
                return;
            }
            List<ObjectId> list = (List<ObjectId>)toolStripMenuItem.Tag;
            Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (mdiActiveDocument.LockDocument())
            {
                using Transaction transaction = mdiActiveDocument.Database.TransactionManager.StartTransaction();
                foreach (ObjectId item in list)
                {
                    if (NetApi.IsValidObjectId(item))
                    {
                        using FeatureLine featureLine = transaction.GetObject(item, OpenMode.ForWrite) as FeatureLine;
                        if (featureLine != null)
                        {
                            bool isClosed = NetApi.IsSiteFeatureLineClosed(transaction, featureLine);
                            int siteFeatureLinePointsCount = NetApi.GetSiteFeatureLinePointsCount(transaction, featureLine);
                            for (int i = 0; i < siteFeatureLinePointsCount; i++)
                            {
                                // On a closed line the last index is skipped; every other index,
                                // including 0, gets the entered value.
                                if (!isClosed || i != siteFeatureLinePointsCount - 1)
                                {
                                    featureLine.SetPointElevation(i, value);
                                }
                            }
                        }
                    }
                }
                transaction.Commit();
            }
            fillSiteFeatureLinesListView(rebuildColumns: false, lvSiteFeaturelines, tCtrlFeatureLines, ssSiteFeaturelines, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvSiteFeaturelines), (ObjectId)ddSiteFilterFeatureLines.Tag, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            processStaleDynamicObjectSetActions();
        }

        /// <summary>
        /// Builds the point elevation item; its Tag holds the cached feature line points chosen in
        /// the point list.
        /// </summary>
        private ToolStripMenuItem addFeatureLinePointMenuItem_Elevation(List<CvxSiteFeatureLinePoint> cvxPoints, bool isEnabled)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Constant_Elevation_to_Points_Open"),
                Tag = cvxPoints,
                Enabled = isEnabled
            };
            menuItem.Click += click_FeatureLinePointMenuItem_Elevation;
            return menuItem;
        }

        /// <summary>
        /// The hold start, hold end and hold both items differ only in their text and click
        /// handler, and each carries the same cached point list in its Tag.
        /// </summary>
        private ToolStripMenuItem addFeatureLinePointMenuItem_GradeHoldStart(List<CvxSiteFeatureLinePoint> cvxPoints, bool isEnabled)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Constant_Grade_Points_Hold_Start_Open"),
                Tag = cvxPoints,
				Enabled = isEnabled
			};
            menuItem.Click += click_FeatureLinePointMenuItem_GradeHoldStart;
            return menuItem;
        }

        private ToolStripMenuItem addFeatureLinePointMenuItem_GradeHoldEnd(List<CvxSiteFeatureLinePoint> cvxPoints, bool isEnabled)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Constant_Grade_Points_Hold_End_Open"),
                Tag = cvxPoints,
				Enabled = isEnabled
			};
            menuItem.Click += click_FeatureLinePointMenuItem_GradeHoldEnd;
            return menuItem;
        }

        private ToolStripMenuItem addFeatureLinePointMenuItem_GradeHoldBoth(List<CvxSiteFeatureLinePoint> cvxPoints, bool isEnabled)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Constant_Grade_Points_Hold_Both_Open"),
                Tag = cvxPoints,
				Enabled = isEnabled
			};
            menuItem.Click += click_FeatureLinePointMenuItem_GradeHoldBoth;
            return menuItem;
        }

        /// <summary>
        /// Grades the selected points of the feature line selected in the line list. The first
        /// entry of the point selection is held at its cached elevation and station. Every other
        /// selected point gets a new elevation from the grade and its station offset, and
        /// setSiteFeatureLinePointElevations applies the list of index and elevation pairs.
        /// </summary>
        private void click_FeatureLinePointMenuItem_GradeHoldStart(object sender, EventArgs e)
        {
            // At least two selected points are needed: one to hold and one to change.
            if (lvSiteFeaturelinePoints.SelectedIndices.Count < 2)
            {
                return;
            }
            // The first entry of SelectedIndices is the hold point and also its index into the
            // cached point list.
            int topItem_index = lvSiteFeaturelinePoints.SelectedIndices[0];
            ObjectId objectIdFromSelectedListViewItem = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvSiteFeaturelines);
            if (!NetApi.IsValidObjectId(objectIdFromSelectedListViewItem))
            {
                return;
            }
            // Elevation and station come from the cached rows rather than from the drawing, so
            // they reflect the last fill of the point list.
            double topElev = siteFeatureLinePoints_forMainUI[topItem_index].Coordinate.Z;
            double topStation = siteFeatureLinePoints_forMainUI[topItem_index].Station;
            double gradeDelta = 0.0;
            DialogResult dialogResult = showEditSlopeGradeForm(Localizer.GetString("EXUI_Edit_Grade_Hold_Start_Elevation"), layoutStyle_explorerUI.WorldDecimalPlaces, ref gradeDelta, true);
            if (dialogResult != DialogResult.OK)
            {
                return;
            }
            // Each pair holds a row index into siteFeatureLinePoints_forMainUI and the elevation
            // to write for that row.
            List<KeyValuePair<int, double>> newValueIndices = new List<KeyValuePair<int, double>>();
            foreach (int selectedIndex in lvSiteFeaturelinePoints.SelectedIndices)
            {
                if (selectedIndex != topItem_index)
                {
                    double eachStation = siteFeatureLinePoints_forMainUI[selectedIndex].Station;
                    // Elevation comes from the station difference to the hold point. For example,
                    // hold z 10 at station 0, grade 0.05 and station 20 give 11. The hold point
                    // itself is left out, so it keeps its elevation.
                    double eachElev = topElev + gradeDelta * (eachStation - topStation);
                    newValueIndices.Add(new KeyValuePair<int, double>(selectedIndex, eachElev));
                }
            }
            // The indices in the pairs are positions in siteFeatureLinePoints_forMainUI, the same
            // list passed here together with the feature line id.
            setSiteFeatureLinePointElevations(objectIdFromSelectedListViewItem, siteFeatureLinePoints_forMainUI, newValueIndices, layoutStyle_explorerUI);
            if (dialogResult == DialogResult.OK)
            {
                lvSiteFeaturelinePoints.Invalidate();
                // The elevation range is reset before redrawFeatureLineView runs, so the redraw
                // starts from the reset range.
                resetFeatureLineViewElevationRange();
                redrawFeatureLineView(featureLineView_DragCoords, isToClipboard: false);
                processStaleDynamicObjectSetActions();
            }
        }
    }
}
