/*
 * Context-menu handlers in the explorer form that change the elevations of selected feature line
 * points, and that set the elevation, raw description or description format of several selected
 * COGO points at once. The three feature line handlers work out a list of (row index, new
 * elevation) pairs: one shared value, a grade from the last selected point, or a straight line
 * between the first and last selected points. They pass that list to
 * setSiteFeatureLinePointElevations, which writes the drawing, updates
 * siteFeatureLinePoints_forMainUI, recomputes grades and refreshes the totals and the parent
 * feature line row. Each COGO handler reads a default from the first point, shows an edit dialog,
 * and writes every point in one transaction while replacing the matching cogoPoints_forMainUI
 * rows. After a successful edit, the handlers invalidate the list view and call
 * processStaleDynamicObjectSetActions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Telerik.WinControls.UI;
using AcColor = Autodesk.AutoCAD.Colors.Color;
using ApplicationServices = Autodesk.AutoCAD.ApplicationServices;
using DatabaseServices = Autodesk.AutoCAD.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
	// this block is the the main project explorer form
	internal partial class ExplorerForm: Form
	{
	    /// <summary>
	    /// The last selected row is the anchor and keeps its elevation. Every other selected row
	    /// gets bottomElev - gradeDelta * (bottomStation - station), so gradeDelta acts as rise per
	    /// unit of station. Example: anchor at station 100 with elevation 50 and gradeDelta 0.02; a
	    /// row at station 60 becomes 50 - 0.02 * 40 = 49.2.
	    /// </summary>
	    private void click_FeatureLinePointMenuItem_GradeHoldEnd(object sender, EventArgs e)
	    {
		    // At least two rows are needed, because one of them is the fixed anchor and only the
		    // others are changed.
		    if (lvSiteFeaturelinePoints.SelectedIndices.Count < 2)
		    {
			    return;
		    }

		    int topItem_index = lvSiteFeaturelinePoints.SelectedIndices[0];
		    // The last entry of SelectedIndices is taken as the anchor row.
		    int bottomItem_index = lvSiteFeaturelinePoints.SelectedIndices[lvSiteFeaturelinePoints.SelectedIndices.Count - 1];
		    ObjectId siteFeatureLineId = lvSiteFeaturelines.GetObjectIdFromSelectedListViewItem();

		    if (!siteFeatureLineId.IsValidObjectId())
		    {
			    return;
		    }

		    // The anchor's station and elevation are read before anything is written, and every
		    // new value is measured from them.
		    double bottomElev = siteFeatureLinePoints_forMainUI[bottomItem_index].Coordinate.Z;
		    double bottomStation = siteFeatureLinePoints_forMainUI[bottomItem_index].Station;
		    double gradeDelta = 0.0d;
		    // gradeDelta starts at 0 and is filled in by the dialog. Any result other than OK
		    // leaves the points untouched.
		    DialogResult formResult = showEditSlopeGradeForm(Localizer.GetString("EXUI_Edit_Grade_Hold_End_Elevation"), layoutStyle_explorerUI.WorldDecimalPlaces, ref gradeDelta, true);

		    if (formResult != DialogResult.OK)
		    {
			    return;
		    }

		    List<KeyValuePair<int, double>> newValueIndices = new List<KeyValuePair<int, double>>();

		    foreach (int i in lvSiteFeaturelinePoints.SelectedIndices)
		    {
			    // The anchor is left out of the list, so setSiteFeatureLinePointElevations never
			    // changes it.
			    if (i == bottomItem_index)
			    {
				    continue;
			    }

			    double eachStation = siteFeatureLinePoints_forMainUI[i].Station;
			    double eachElev = bottomElev - (gradeDelta * (bottomStation - eachStation));
			    newValueIndices.Add(new KeyValuePair<int, double>(i, eachElev));
		    }

		    setSiteFeatureLinePointElevations(siteFeatureLineId, siteFeatureLinePoints_forMainUI, newValueIndices, layoutStyle_explorerUI);

		    if (formResult == DialogResult.OK)
		    {
			    // The new elevations can fall outside the range the profile view showed before.
			    // The range is therefore reset before the view is redrawn, and stale dynamic
			    // object sets are processed last.
			    lvSiteFeaturelinePoints.Invalidate();
			    resetFeatureLineViewElevationRange();
			    redrawFeatureLineView(featureLineView_DragCoords, false);
		        processStaleDynamicObjectSetActions();
            }
	    }

	    /// <summary>
	    /// The first and last selected rows keep their elevations. Every row between them is set on
	    /// the straight line joining them, by station. Example: first row at station 0 with
	    /// elevation 10, last row at station 50 with elevation 12, so changePerStation = 2 / 50 =
	    /// 0.04. A row at station 20 becomes 10 + 0.04 * 20 = 10.8. No dialog is shown.
	    /// </summary>
	    private void click_FeatureLinePointMenuItem_GradeHoldBoth(object sender, EventArgs e)
	    {
		    if (lvSiteFeaturelinePoints.SelectedIndices.Count < 2)
		    {
			    return;
		    }

		    int topItem_index = lvSiteFeaturelinePoints.SelectedIndices[0];
		    int bottomItem_index = lvSiteFeaturelinePoints.SelectedIndices[lvSiteFeaturelinePoints.SelectedIndices.Count - 1];
		    ObjectId siteFeatureLineId = lvSiteFeaturelines.GetObjectIdFromSelectedListViewItem();

		    if (!siteFeatureLineId.IsValidObjectId())
		    {
			    return;
		    }

		    double topElev = siteFeatureLinePoints_forMainUI[topItem_index].Coordinate.Z;
		    double bottomElev = siteFeatureLinePoints_forMainUI[bottomItem_index].Coordinate.Z;
		    double topStation = siteFeatureLinePoints_forMainUI[topItem_index].Station;
		    double bottomStation = siteFeatureLinePoints_forMainUI[bottomItem_index].Station;
		    // This is the elevation change per unit of station between the two fixed end rows.
		    double changePerStation = (bottomElev - topElev) / (bottomStation - topStation);
		    List<KeyValuePair<int, double>> newValueIndices = new List<KeyValuePair<int, double>>();

		    foreach (int i in lvSiteFeaturelinePoints.SelectedIndices)
		    {
			    // Only rows strictly between the ends are collected, so both end elevations stay
			    // as they are.
			    if (i != topItem_index && i != bottomItem_index)
			    {
				    double eachStation = siteFeatureLinePoints_forMainUI[i].Station;
				    double eachElev = topElev + (changePerStation * (eachStation - topStation));
				    newValueIndices.Add(new KeyValuePair<int, double>(i, eachElev));
			    }
		    }

		    setSiteFeatureLinePointElevations(siteFeatureLineId, siteFeatureLinePoints_forMainUI, newValueIndices, layoutStyle_explorerUI);
		    lvSiteFeaturelinePoints.Invalidate();
		    resetFeatureLineViewElevationRange();
		    redrawFeatureLineView(featureLineView_DragCoords, false);
		    processStaleDynamicObjectSetActions();
	    }

	    /// <summary>
	    /// The dialog opens with the first selected row's elevation, and the value entered is
	    /// applied unchanged to every selected row.
	    /// </summary>
	    private void click_FeatureLinePointMenuItem_Elevation(object sender, EventArgs e)
	    {
		    if (lvSiteFeaturelinePoints.SelectedIndices.Count == 0)
		    {
			    return;
		    }

		    int firstItem_index = lvSiteFeaturelinePoints.SelectedIndices[0];
		    ObjectId fpObj = lvSiteFeaturelines.GetObjectIdFromSelectedListViewItem();

		    if (!fpObj.IsValidObjectId())
		    {
			    return;
		    }

		    double elev = siteFeatureLinePoints_forMainUI[firstItem_index].Coordinate.Z;
		    DialogResult formResult = showEditDoubleForm(Localizer.GetString("UICaption_SetValue"), layoutStyle_explorerUI.WorldDecimalPlaces, ref elev, true);

		    if (formResult != DialogResult.OK)
		    {
			    return;
		    }

		    List<KeyValuePair<int, double>> newValueIndices = new List<KeyValuePair<int, double>>();

		    foreach (int i in lvSiteFeaturelinePoints.SelectedIndices)
		    {
			    // Every selected row, including the first, gets the same elevation.
			    newValueIndices.Add(new KeyValuePair<int, double>(i, elev));
		    }

		    setSiteFeatureLinePointElevations(fpObj, siteFeatureLinePoints_forMainUI, newValueIndices, layoutStyle_explorerUI);
		    if (formResult == DialogResult.OK)
		    {
			    lvSiteFeaturelinePoints.Invalidate();
			    resetFeatureLineViewElevationRange();
			    redrawFeatureLineView(featureLineView_DragCoords, false);
		        processStaleDynamicObjectSetActions();
            }
	    }

	    /// <summary>
	    /// Each key in selectedIndices is a row index into cvxPointsList and is also used as the
	    /// feature line's point index. Each value is the new elevation. The edit is written in one
	    /// locked transaction, the grades are recomputed, the compared values are rebuilt in a
	    /// second transaction, and finally the status strip and the selected feature line row are
	    /// refreshed.
	    /// </summary>
	    private void setSiteFeatureLinePointElevations(ObjectId featureLineId, List<CvxSiteFeatureLinePoint> cvxPointsList, List<KeyValuePair<int, double>> selectedIndices, LayoutStyle lStyle)
	    {
		    Autodesk.AutoCAD.ApplicationServices.Document dwg = ApplicationServices.Application.DocumentManager.MdiActiveDocument;
		    // If the feature line cannot be opened, the generic "none" label is used as the site
		    // name for the row refresh at the end.
		    string siteName = lStyle.GenericLabelNone;

		    using (dwg.LockDocument())
		    {
			    using (Transaction trx = dwg.Database.TransactionManager.StartTransaction())
			    {
				    // The feature line is opened for write through the top transaction started
				    // just above. If the id is not a FeatureLine, nothing is written, but the
				    // later refresh steps still run.
				    using (FeatureLine fpObj = featureLineId.GetObject(OpenMode.ForWrite) as FeatureLine)
				    {
					    if (fpObj != null)
					    {
						    siteName = trx.GetSiteFeaturelineSiteName(fpObj, lStyle.GenericLabelNone);
						    bool isFLClosed = trx.IsSiteFeatureLineClosed(fpObj);
						    List<int> pointsToRefresh = new List<int>();

						    foreach (KeyValuePair<int, double> fItem in selectedIndices)
						    {
								// On a closed feature line, the last row of the list repeats the
								// first vertex. Its index is therefore redirected to vertex 0.
								// Example: a closed line shown as rows 0 to 4, where a key of 4
								// edits vertex 0.
								int indexIfClosed = (isFLClosed && fItem.Key == cvxPointsList.Count - 1) ? 0 : fItem.Key;
								double elev = fItem.Value;

							    fpObj.SetPointElevation(indexIfClosed, elev);
							    cvxPointsList[indexIfClosed].Coordinate = new Point3d(cvxPointsList[indexIfClosed].Coordinate.X, cvxPointsList[indexIfClosed].Coordinate.Y, elev);
							    pointsToRefresh.Add(indexIfClosed);

							    // Because vertex 0 and the last row of a closed line are the same
							    // vertex, the last row's coordinate is set to match, and that row
							    // is queued for grade refresh too.
							    if (indexIfClosed == 0 && isFLClosed)
							    {
								    cvxPointsList.Last().Coordinate = new Point3d(cvxPointsList.Last().Coordinate.X, cvxPointsList.Last().Coordinate.Y, elev);
								    pointsToRefresh.Add(cvxPointsList.Count - 1);
							    }
						    }

						    // The committed elevations must be in place before the grades below
						    // are read back from the feature line.
						    trx.Commit();

						    // The grades in and out of a point depend on its neighbours'
						    // elevations. Each touched row therefore refreshes itself and the rows
						    // on either side, and updatedGrades ensures each row is recomputed
						    // only once. Example: touched rows 2 and 3 refresh rows 2, 1, 3 and
						    // then 4.
						    List<int> updatedGrades = new List<int>();

						    foreach (int refreshMe in pointsToRefresh)
						    {
							    if (!updatedGrades.Contains(refreshMe))
							    {
								    cvxPointsList[refreshMe].GetSiteFeatureLinePointGradeInOut(fpObj);
								    updatedGrades.Add(refreshMe);
							    }

							    // The bounds checks skip neighbours that would lie before the
							    // first row or after the last row.
							    if ((refreshMe - 1 >= 0) && !updatedGrades.Contains(refreshMe - 1))
							    {
								    cvxPointsList[refreshMe - 1].GetSiteFeatureLinePointGradeInOut(fpObj);
								    updatedGrades.Add(refreshMe - 1);
							    }

							    if ((refreshMe + 1 < cvxPointsList.Count) && !updatedGrades.Contains(refreshMe + 1))
							    {
								    cvxPointsList[refreshMe + 1].GetSiteFeatureLinePointGradeInOut(fpObj);
								    updatedGrades.Add(refreshMe + 1);
							    }
						    }
					    }
				    }
			    }
			    using (Transaction trx = dwg.Database.TransactionManager.StartTransaction())	// get this new version after editing elevations
			    {
				    trx.AddComparedObjectToSiteFeatureLinePointsList(featureLineId, (ObjectId)ddSiteFeatureLineCompareTo.Tag, cvxPointsList, lStyle);
			    }
		    }
			// The totals row is rebuilt from all point rows, because any edited elevation can
			// change the totals.
			cvxPointsList.Select(o => o.ToArray(lStyle)).AddTotalsRowToStatusStrip(ssSiteFeaturelinePoints, lStyle.SiteFeatureLinePointDataColumns, lStyle, totalsImage);

		    // The parent feature line row is refreshed only when exactly one feature line is
		    // selected and it is the one that was edited.
		    if (lvSiteFeaturelines.SelectedItems.Count == 1 && (ObjectId)lvSiteFeaturelines.SelectedItems[0].Tag == featureLineId)
		    {
			    using (Transaction trx = dwg.Database.TransactionManager.StartTransaction())
			    {
				    string[] siteFLArray = trx.GetSiteFeatureLineDetailsByObjectId(featureLineId, siteName, out _, out _, lStyle);

				    // The full detail array is reduced to the columns applied in the layout style,
				    // in the order the list view shows them.
				    int[] appliedColNumbers = lStyle.SiteFeatureLineDataColumns.AppliedIndexes;
				    string[] siteFLArray_apps = new string[appliedColNumbers.Length];
				    for (int i = 0; i < appliedColNumbers.Length; i++)
				    {
					    siteFLArray_apps[i] = siteFLArray[appliedColNumbers[i]];
				    }

				    // The row's cells are overwritten only when the column count matches.
				    // Otherwise the row keeps its old text.
				    if (siteFLArray_apps.Length == lvSiteFeaturelines.SelectedItems[0].SubItems.Count)
				    {
					    for (int i = 0; i < lvSiteFeaturelines.SelectedItems[0].SubItems.Count; i++)
					    {
						    lvSiteFeaturelines.SelectedItems[0].SubItems[i].Text = siteFLArray_apps[i];
					    }
				    }

				    // All feature line rows are copied into a List so the totals extension can
				    // rebuild the feature line status strip.
				    List<ListViewItem> listViewItems = new List<ListViewItem>();
				    foreach (ListViewItem i in lvSiteFeaturelines.Items)
				    {
					    listViewItems.Add(i);
				    }

				    listViewItems.AddTotalsRowToStatusStrip(ssSiteFeaturelines, lStyle.SiteFeatureLineDataColumns, lStyle, totalsImage);
			    }
		    }
	    }

		// this block acts as an add-on to contexMenu and adds a new ToolStripMenuItem to allow setting the Elevation of multiple points at the same time
	    private ToolStripMenuItem addCogoPointsMenuItem_Elevation(List<uint> myPointNumbersList, bool isEnabled)
	    {
		    // The point numbers are stored in Tag, and the click handler reads them back from the
		    // sender.
		    ToolStripMenuItem function_TSMI = new ToolStripMenuItem
		    {
			    Text = Localizer.GetString("EXUI_Set_Elevations_Open"),
			    Tag = myPointNumbersList,
			    Enabled = isEnabled
		    };

		    function_TSMI.Click += click_CogoPointsMenuItem_Elevation;

		    return function_TSMI;
	    }

		// this block creates changes the Elevation of multiple points
	    private void click_CogoPointsMenuItem_Elevation(object sender, EventArgs e)
	    {
		    // The point numbers from the menu item's Tag are turned into object ids. Id i is
		    // paired with the i-th selected row in lvCogoPoints, so both lists are expected to be
		    // in the same order and of the same length.
		    ListView cP = lvCogoPoints;
		    Autodesk.AutoCAD.ApplicationServices.Document dwg = ApplicationServices.Application.DocumentManager.MdiActiveDocument;
		    CivilDocument cDoc = CivilApplication.ActiveDocument;

		    if (cP.SelectedIndices.Count == 0)
		    {
			    return;
		    }

		    List<uint> myPointNumbersList = (List<uint>)((ToolStripMenuItem)sender).Tag;
		    List<ObjectId> pointObjectIds = new List<ObjectId>();
		    List<int> myPointIndicesList = new List<int>();
		    foreach (int i in cP.SelectedIndices)
		    {
			    myPointIndicesList.Add(i);
		    }

		    // The layout style's default elevation is used unless the first point can be opened as
		    // a CogoPoint.
		    double defaultProps = layoutStyle_explorerUI.DefaultElevation;
		    using (Transaction trx = dwg.Database.TransactionManager.StartTransaction())
		    {
			    pointObjectIds = trx.GetPointObjectIdListFromPointNumbersList(myPointNumbersList);
			    using (CogoPoint fObj = trx.GetObject(pointObjectIds[0], OpenMode.ForRead) as CogoPoint)
			    {
				    if (fObj != null)
				    {
					    defaultProps = fObj.Elevation;
				    }
			    }
		    }

		    // If the user cancels, the method returns before the document is locked or any point
		    // is written.
		    DialogResult formResult = showEditDoubleForm(Localizer.GetString("LAYS_Elevation"), layoutStyle_explorerUI.ElevationDecimalPlaces, ref defaultProps, true);

		    if (formResult != DialogResult.OK)
		    {
			    return;
		    }

		    // The compare-to point group is read from the dropdown's Tag. The comparison values of
		    // each edited row are rebuilt against it.
		    ObjectId compareToPointGroupId = (ObjectId)ddPointGroupCompareTo.Tag;
		    bool isTransformEnagled = NetApi.AreTransformSettingsEnabled();

		    using (dwg.LockDocument())
		    {
				using (Transaction trx = dwg.Database.TransactionManager.StartTransaction())
				{
					// The point style and label style lookups are built once and reused for every
					// point's detail row in the loop.
					Dictionary<ObjectId, string> pStyles = trx.GetPointStylesList(false).ToDictionary(x => x.Key, x => x.Value);
					Dictionary<ObjectId, string> pLabelStyles = trx.GetLabelStylesListByType(cDoc.Styles.LabelStyles.PointLabelStyles.LabelStyles, false).ToDictionary(x => x.Key, x => x.Value);

					for (int i = 0; i < pointObjectIds.Count; i++)
					{
					    ObjectId pointId = pointObjectIds[i];
					    if (pointId.IsValidObjectId())
					    {
					        using (CogoPoint fpObj = trx.GetObject(pointId, OpenMode.ForWrite) as CogoPoint)
					        {
					            if (fpObj != null)
					            {
					                // The new detail row is built from the point after its
					                // elevation is set, so the list shows the written value.
					                fpObj.Elevation = defaultProps;
					                cogoPoints_forMainUI[myPointIndicesList[i]] = trx.GetCogoPointDetails(fpObj, pStyles, pLabelStyles, isTransformEnagled, layoutStyle_explorerUI);
					                // Only the one edited row is passed in, so its comparison
					                // columns are recalculated against the compare-to group.
					                trx.AddComparedObjectToCogoPointsList(compareToPointGroupId, new List<CvxCogoPoint>() { cogoPoints_forMainUI[myPointIndicesList[i]] }, layoutStyle_explorerUI);
					            }
					        }
					    }
					}

					// A single commit covers every point. Ids that are invalid or are not
					// CogoPoints are skipped, and their rows are not changed.
					trx.Commit();
				}
			}

		    // The list view only repaints the updated rows held in cogoPoints_forMainUI.
		    cP.Invalidate();
		    processStaleDynamicObjectSetActions();
	    }

		// this block acts as an add-on to contexMenu and adds a new ToolStripMenuItem to allow setting the RawDescription of multiple points at the same time
	    private ToolStripMenuItem addCogoPointsMenuItem_RawDescription(List<uint> myPointNumbersList, bool isEnabled)
	    {
		    ToolStripMenuItem function_TSMI = new ToolStripMenuItem
		    {
			    Text = Localizer.GetString("EXUI_Set_Raw_Descriptions_Open"),
			    Tag = myPointNumbersList,
			    Enabled = isEnabled
		    };

		    function_TSMI.Click += click_CogoPointsMenuItem_RawDescription;

		    return function_TSMI;
	    }

		// this block creates changes the RawDescription of multiple points
	    private void click_CogoPointsMenuItem_RawDescription(object sender, EventArgs e)
	    {
		    // This handler follows the same steps as the COGO elevation edit: read a default from
		    // the first point, show a dialog, write every point, and replace its row. It writes
		    // RawDescription, and it does not rebuild the comparison values.
		    ListView cP = lvCogoPoints;
		    Autodesk.AutoCAD.ApplicationServices.Document dwg = ApplicationServices.Application.DocumentManager.MdiActiveDocument;
		    CivilDocument cDoc = CivilApplication.ActiveDocument;

		    if (cP.SelectedIndices.Count == 0)
		    {
			    return;
		    }

		    List<uint> myPointNumbersList = (List<uint>)((ToolStripMenuItem)sender).Tag;
		    List<ObjectId> pointObjectIds = new List<ObjectId>();
		    List<int> myPointIndicesList = new List<int>();
		    foreach (int i in cP.SelectedIndices)
		    {
			    myPointIndicesList.Add(i);
		    }

		    // The dialog starts empty unless the first point can be opened as a CogoPoint.
		    string defaultProps = string.Empty;
		    using (Transaction trx = dwg.Database.TransactionManager.StartTransaction())
		    {
			    pointObjectIds = trx.GetPointObjectIdListFromPointNumbersList(myPointNumbersList);
			    using (CogoPoint fObj = trx.GetObject(pointObjectIds[0], OpenMode.ForRead) as CogoPoint)
			    {
				    if (fObj != null)
				    {
					    defaultProps = fObj.RawDescription;
				    }
			    }
		    }

		    // Cancelling returns before the document is locked or any point is changed.
		    DialogResult formResult = showEditStringForm(Localizer.GetString("EXUI_Set_Raw_Description"), Localizer.GetString("LAYS_Raw_Description"), ref defaultProps, true);

		    if (formResult != DialogResult.OK)
		    {
			    return;
		    }

		    bool isTransformEnagled = NetApi.AreTransformSettingsEnabled();

		    using (dwg.LockDocument())
		    {
				using (Transaction trx = dwg.Database.TransactionManager.StartTransaction())
				{
					Dictionary<ObjectId, string> pStyles = trx.GetPointStylesList(false).ToDictionary(x => x.Key, x => x.Value);
					Dictionary<ObjectId, string> pLabelStyles = trx.GetLabelStylesListByType(cDoc.Styles.LabelStyles.PointLabelStyles.LabelStyles, false).ToDictionary(x => x.Key, x => x.Value);

					for (int i = 0; i < pointObjectIds.Count; i++)
					{
					    ObjectId pointId = pointObjectIds[i];
					    if (pointId.IsValidObjectId())
					    {
					        using (CogoPoint fpObj = trx.GetObject(pointId, OpenMode.ForWrite) as CogoPoint)
					        {
					            if (fpObj != null)
					            {
					                // The entered text is applied unchanged to every point, and
					                // each row is rebuilt from the updated object.
					                fpObj.RawDescription = defaultProps;
					                cogoPoints_forMainUI[myPointIndicesList[i]] = trx.GetCogoPointDetails(fpObj, pStyles, pLabelStyles, isTransformEnagled, layoutStyle_explorerUI);
					            }
					        }
					    }
					}

				    // All description changes are saved together in one commit.
				    trx.Commit();
				}
			}

		    cP.Invalidate();
		    processStaleDynamicObjectSetActions();
	    }

		// this block acts as an add-on to contexMenu and adds a new ToolStripMenuItem to allow setting the DescriptionFormat of multiple points at the same time
	    private ToolStripMenuItem addCogoPointsMenuItem_DescriptionFormat(List<uint> myPointNumbersList, bool isEnabled)
	    {
		    ToolStripMenuItem function_TSMI = new ToolStripMenuItem
		    {
			    Text = Localizer.GetString("EXUI_Set_Description_Formats_Open"),
			    Tag = myPointNumbersList,
			    Enabled = isEnabled
		    };

		    function_TSMI.Click += click_CogoPointsMenuItem_DescriptionFormat;

		    return function_TSMI;
	    }

		// this block creates changes the DescriptionFormat of multiple points
	    private void click_CogoPointsMenuItem_DescriptionFormat(object sender, EventArgs e)
	    {
		    // This handler follows the same steps as the raw description edit, but it writes
		    // DescriptionFormat. Rows are paired with point ids by position.
		    ListView cP = lvCogoPoints;
		    Autodesk.AutoCAD.ApplicationServices.Document dwg = ApplicationServices.Application.DocumentManager.MdiActiveDocument;
		    CivilDocument cDoc = CivilApplication.ActiveDocument;

		    if (cP.SelectedIndices.Count == 0)
		    {
			    return;
		    }

		    List<uint> myPointNumbersList = (List<uint>)((ToolStripMenuItem)sender).Tag;
		    List<int> myPointIndicesList = new List<int>();
		    foreach (int i in cP.SelectedIndices)
		    {
			    myPointIndicesList.Add(i);
		    }

		    // The dialog starts with the first point's description format, or an empty string if
		    // that point cannot be opened as a CogoPoint.
		    string defaultProps = string.Empty;
		    List<ObjectId> pointObjectIds = new List<ObjectId>();
		    using (Transaction trx = dwg.Database.TransactionManager.StartTransaction())
		    {
			    pointObjectIds = trx.GetPointObjectIdListFromPointNumbersList(myPointNumbersList);
			    using (CogoPoint fObj = trx.GetObject(pointObjectIds[0], OpenMode.ForRead) as CogoPoint)
			    {
				    if (fObj != null)
				    {
					    defaultProps = fObj.DescriptionFormat;
				    }
			    }
		    }

		    // Cancelling leaves every point unchanged.
		    DialogResult formResult = showEditStringForm(Localizer.GetString("EXUI_Set_Description_Format"), Localizer.GetString("LAYS_Description_Format"), ref defaultProps, true);

		    if (formResult != DialogResult.OK)
		    {
			    return;
		    }

		    bool isTransformEnagled = NetApi.AreTransformSettingsEnabled();

		    using (dwg.LockDocument())
		    {
				using (Transaction trx = dwg.Database.TransactionManager.StartTransaction())
				{
					Dictionary<ObjectId, string> pStyles = trx.GetPointStylesList(false).ToDictionary(x => x.Key, x => x.Value);
					Dictionary<ObjectId, string> pLabelStyles = trx.GetLabelStylesListByType(cDoc.Styles.LabelStyles.PointLabelStyles.LabelStyles, false).ToDictionary(x => x.Key, x => x.Value);

					for (int i = 0; i < pointObjectIds.Count; i++)
					{
					    ObjectId pointId = pointObjectIds[i];
					    if (pointId.IsValidObjectId())
					    {
					        using (CogoPoint fpObj = trx.GetObject(pointId, OpenMode.ForWrite) as CogoPoint)
					        {
					            if (fpObj != null)
					            {
					                // The same format string is written to every valid point, and
					                // each point's row is rebuilt from the written object.
					                fpObj.DescriptionFormat = defaultProps;
					                cogoPoints_forMainUI[myPointIndicesList[i]] = trx.GetCogoPointDetails(fpObj, pStyles, pLabelStyles, isTransformEnagled, layoutStyle_explorerUI);
					            }
					        }
					    }
					}

					trx.Commit();
				}
			}

		    // After the commit, the list view is repainted and stale dynamic object sets are
		    // processed.
		    cP.Invalidate();
		    processStaleDynamicObjectSetActions();
	    }
    }
}
