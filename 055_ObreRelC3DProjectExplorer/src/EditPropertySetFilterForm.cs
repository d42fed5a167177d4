/*
 * Dialog that edits a property set filter: the user picks a search type and a search string and,
 * for base objects with children, ticks the children the filter applies to. The constructor only
 * stores the filter and the base object. On Load, localizeUI builds the list column definitions,
 * the combo box is filled from the search type enum, and in sub-object mode fillSubObjectListView
 * reads the children from the active drawing and lists each with its property set count. Each
 * row's Tag holds the child's ObjectId, so rows already in the filter's SubObjectIds start
 * checked, and btnOk_Click reads the checked ones back. On OK the type, string and checked ids are
 * written into the same filter object, and the button's DialogResult.OK closes the dialog.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class EditPropertySetFilterForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Decides sub-object mode, which children are read and which header text the two list
        /// columns get.
        /// </summary>
        private CvxBaseObjectType baseObjectType;
        /// <summary>
        /// Id of the object whose children are listed: a point group, pipe or pressure network,
        /// block definition or property set definition, depending on baseObjectType.
        /// </summary>
        private ObjectId baseObjectId;
        private LayoutStyle lStyle;
        private ImageList imageList_16;

        /// <summary>
        /// The initializer's instance is replaced by the constructor argument; btnOk_Click writes
        /// its results into this object, and the caller reads them back through this field.
        /// </summary>
        internal CvxPropertySetFilter pSetFilter = new CvxPropertySetFilter();
        /// <summary>
        /// Filled by localizeUI and handed to the list view setup, so localizeUI must run before
        /// fillSubObjectListView.
        /// </summary>
        private readonly DataColumnCollection dataColumns = new DataColumnCollection();

        /// <summary>
        /// Only stores the arguments; nothing is read from the drawing until the Load event.
        /// </summary>
        internal EditPropertySetFilterForm(CvxPropertySetFilter _pSetFilter, CvxBaseObjectType _baseObjectType, ObjectId _baseObjectId, LayoutStyle _lStyle, ImageList _imageList_16)
        {
            pSetFilter = _pSetFilter;
            baseObjectType = _baseObjectType;
            baseObjectId = _baseObjectId;
            lStyle = _lStyle;
            imageList_16 = _imageList_16;

            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The combo items are int/string pairs whose key is the enum's integer value, so the
            // key is cast back to CvxPropertySetSearchType.
            pSetFilter.SearchType = (CvxPropertySetSearchType)((KeyValuePair<int, string>)cbFilterType.SelectedItem).Key;
            // Every pipe character is removed from the search string, so "a|b" is saved as "ab".
            pSetFilter.SearchString = tbFilterString.Text.Replace("|", string.Empty);

            // Outside sub-object mode the list is hidden and the filter's SubObjectIds is left as
            // it was.
            if (!pSetFilter.IsSubObjectMode(baseObjectType)) return;

            // A new list replaces the old one, so unchecked rows drop out; with no rows checked
            // the filter gets an empty list.
            List<ObjectId> subobjectIds = new List<ObjectId>();
            foreach (ListViewItem item in lvSubObjects.CheckedItems)
            {
                subobjectIds.Add((ObjectId)item.Tag);
            }
            pSetFilter.SubObjectIds = subobjectIds;
        }

        private void localizeUI()
        {
            Text = Localizer.GetString("UICaption_PropertySetFilter");
            lbFilterType.Text = Localizer.GetString("PSUI_SetFilterType");
            lbFilterString.Text = Localizer.GetString("PSUI_SetFilterValue");

            #region filters listview datacolumns for subobjects

            // Column 0's header names the kind of child. Column 1 shows a property set count,
            // except for property set definitions, where it shows the referencing object's type,
            // matching what fillSubObjectListView puts in the second cell.
            string subobjectType = pSetFilter.GetSubObjectType(baseObjectType);
            string subobjectCount = Localizer.GetString("LAYS_Property_Sets");
            if (baseObjectType == CvxBaseObjectType.PropertySetDefinition)
                subobjectCount = Localizer.GetString("LAYS_Object_Type");

            dataColumns.AddRange(new DataColumn[]
            {
                new DataColumn(0, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, subobjectType ),
                new DataColumn(1, HorizontalAlignment.Center, DataColumnValueType.StringValue, true, subobjectCount )
            });
            #endregion

            btnOk.Text = Localizer.GetString("OUI_OK");
            btnCancel.Text = Localizer.GetString("OUI_Cancel");
        }

        private void EditPropertySetFilterForm_Load(object sender, EventArgs e)
        {
            // Runs first because it fills dataColumns, which fillSubObjectListView needs further
            // down.
            localizeUI();

            tbFilterString.Text = pSetFilter.SearchString;
            Dictionary<int, string> filterTypeDic = new Dictionary<int, string>();
            // The argument only identifies the enum type; each member becomes one entry keyed by
            // its integer value and shown with localized text.
            foreach (KeyValuePair<int, string> kvp in NetApi.GetEnumAsDictionary(CvxPropertySetSearchType.PropertyNameAndValue))
            {
                filterTypeDic.Add(kvp.Key, CvxLocalize.PropertySetSearchTypeEnumToText((CvxPropertySetSearchType)kvp.Key));
            }
            CvxUtilities.ApplyIntegerDictionaryToCombobox(cbFilterType, filterTypeDic);
            int currentSet =(int) pSetFilter.SearchType;
            // KeyValuePair is a struct, so a new pair with the same key and text equals the stored
            // item and selects it; if the saved type has no entry, the combo stays unselected.
            if (filterTypeDic.ContainsKey(currentSet)) 
                cbFilterType.SelectedItem = new KeyValuePair<int, string>(currentSet, filterTypeDic[currentSet]);

            tbFilterString.Focus();
            tbFilterString.Select();

            if (pSetFilter.IsSubObjectMode(baseObjectType))
            {
                CvxListViewTools.SetLvCommonPropertiesAndColors(lvSubObjects, BorderStyle.FixedSingle);
                lvSubObjects.SmallImageList = imageList_16;
                fillSubObjectListView(baseObjectType, dataColumns);

            }
            else
            {
                lvSubObjects.Visible = false;
                // The dialog shrinks by the list's height; the buttons are anchored to the bottom
                // and move up with it, so no empty gap is left.
                this.Height -= lvSubObjects.Height;
            }
        }

        /// <summary>
        /// One branch per base type reads the children, counts their property sets and builds one
        /// row per child; the last argument of createSubObjectLvItem picks the icon from
        /// imageList_16. Any other base type yields no rows.
        /// </summary>
        private void fillSubObjectListView(CvxBaseObjectType baseObjectType, DataColumnCollection dataColumns)
        {
            // Columns and styling are set up from dataColumns and lStyle before any rows are
            // built.
            CvxListViewTools.InitializeListViewContentUpdate(lvSubObjects, true, dataColumns, false, CvxListViewContentType.Null, false, null, lStyle, null);
            lvSubObjects.HeaderStyle = ColumnHeaderStyle.Clickable;

            List<ListViewItem> lvItems = new List<ListViewItem>();
            if (baseObjectType == CvxBaseObjectType.PointGroup)
            {
                List<CvxCogoPoint> pointList = new List<CvxCogoPoint>();

                // The transaction is only read from and is disposed without a commit, so nothing
                // in the drawing changes.
                using (Transaction tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    pointList = NetApi.GetPointGroupPointsList(tr, baseObjectId, ObjectId.Null, lStyle);
                
                    foreach (CvxCogoPoint point in pointList)
                    {
                        List<CvxPropertySet> psets = NetApi.GetPropertySetsByObjectId(tr, point.ObjectId, lStyle, true);
                        lvItems.Add(createSubObjectLvItem(point.PointNumber.ToString(), psets.Count.ToString(), point.ObjectId, 13));
                    };
                }
                
            }
            else if (baseObjectType == CvxBaseObjectType.PipeNetwork)
            {
                List<CvxStructure> strus = new List<CvxStructure>();
                List<CvxPipe> pipes = new List<CvxPipe>();

                bool useSubPartFamilies = false;
                bool usePrefixAndNumberOnly = false;
                // The part family dictionary is read before the transaction and shared by the
                // structure and pipe queries; structures are added to the list before pipes.
                Dictionary<string, string> structureFamilyNamesDictionaryCorrected = NetApi.GetPipeNetworkPartFamiliesDictionary(baseObjectId, ref useSubPartFamilies, ref usePrefixAndNumberOnly);

                using (Transaction tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    strus = NetApi.GetStructureCollectionDetailsByNetworkObjectId(tr, structureFamilyNamesDictionaryCorrected, lStyle, baseObjectId);
                    pipes = NetApi.GetPipeCollectionDetailsByNetworkObjectId(tr, structureFamilyNamesDictionaryCorrected, lStyle, baseObjectId);

                    foreach (CvxStructure stru in strus)
                    {
                        List<CvxPropertySet> psets = NetApi.GetPropertySetsByObjectId(tr, stru.ObjectId, lStyle, true);
                        lvItems.Add(createSubObjectLvItem(stru.StructureName, psets.Count.ToString(), stru.ObjectId, 35));
                    }
                    foreach (CvxPipe pipe in pipes)
                    {
                        List<CvxPropertySet> psets = NetApi.GetPropertySetsByObjectId(tr, pipe.ObjectId, lStyle, true);
                        lvItems.Add(createSubObjectLvItem(pipe.PipeName, psets.Count.ToString(), pipe.ObjectId, 34));
                    }
                };
            }
            else if (baseObjectType == CvxBaseObjectType.PressureNetwork)
            {
                List<CvxPressurePipe> ppipes = new List<CvxPressurePipe>();
                List<CvxPressureFitting> pfittings = new List<CvxPressureFitting>();
                List<CvxPressureAppurtenance> papps = new List<CvxPressureAppurtenance>();
                using (Transaction tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    ppipes = NetApi.GetPressurePipesByNetworkId(tr, baseObjectId, lStyle);
                    pfittings = NetApi.GetPressureFittingsByNetworkId(tr, baseObjectId, lStyle);
                    papps = NetApi.GetPressureAppurtenancesByNetworkId(tr, baseObjectId, lStyle);

                    foreach (CvxPressurePipe pipe in ppipes)
                    {
                        List <CvxPropertySet> psets = NetApi.GetPropertySetsByObjectId(tr, pipe.ObjectId, lStyle, true);
                        lvItems.Add(createSubObjectLvItem(pipe.Name, psets.Count.ToString(),  pipe.ObjectId, 154));
                    }
                    foreach (CvxPressureFitting fitting in pfittings)
                    {
                        List <CvxPropertySet> psets = NetApi.GetPropertySetsByObjectId(tr, fitting.ObjectId, lStyle, true); 
                        lvItems.Add(createSubObjectLvItem(fitting.Name, psets.Count.ToString(),  fitting.ObjectId, 155));
                    }
                    foreach (CvxPressureAppurtenance papp in papps)
                    {
                        List <CvxPropertySet> psets = NetApi.GetPropertySetsByObjectId(tr, papp.ObjectId, lStyle, true);
                        lvItems.Add(createSubObjectLvItem(papp.Name, psets.Count.ToString(),  papp.ObjectId, 156));
                    }
                };
            }
            else if (baseObjectType == CvxBaseObjectType.BlockTableRecord)
            {
                List<CvxBlockReference> blkRefList = new List<CvxBlockReference>();
                using (Transaction tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    blkRefList = NetApi.GetBlockReferencesByBtrId(tr, baseObjectId, NetApi.acadBlocks_directOnly, NetApi.acadBlocks_forceValidity, lStyle, ObjectId.Null);
                    foreach (CvxBlockReference blkref in blkRefList)
                    {
                        List<CvxPropertySet> psets = NetApi.GetPropertySetsByObjectId(tr, blkref.ObjectId, lStyle, true);
                        lvItems.Add(createSubObjectLvItem(blkref.Name, psets.Count.ToString(), blkref.ObjectId, 66));
                    }
                }

            }
            else if (baseObjectType == CvxBaseObjectType.PropertySetDefinition)
            {
                // No transaction is opened in this branch, and the second cell gets the
                // referencing object's type instead of a count.
                List<CvxPropertySetReference> pSetReferences = NetApi.GetPropertySetReferencesByDefinition(baseObjectId, lStyle);
                foreach (CvxPropertySetReference pSetReference in pSetReferences)
                {
                    lvItems.Add(createSubObjectLvItem(pSetReference.Name, pSetReference.ObjectType, pSetReference.Id, pSetReference.ImageIndex));
                }
            }

            //check subobjects in lv
            foreach (ListViewItem item in lvItems)
            {
                // Restores the saved selection before the rows reach the list view: a row starts
                // checked when its Tag ObjectId is already in SubObjectIds. With two saved ids,
                // those two rows open checked and all others unchecked.
                if (pSetFilter.SubObjectIds.Contains((ObjectId)item.Tag)) item.Checked = true;
            }

            // The rows and the context menu are handed to the list view here; afterwards each
            // column gets 100 pixels more than this step set.
            CvxListViewTools.FinalizeListViewContentUpdate(lvSubObjects, lvItems, true, 0, true, new string[] { }, false, lvSubObjectsMenu, dataColumns, lStyle, null, null);
            foreach (ColumnHeader column in lvSubObjects.Columns)
            {
                column.Width += 100;
            };

            // Scrolls to the first checked row so a saved selection is visible on opening; if no
            // row is checked, nothing scrolls.
            if (lvSubObjects.CheckedItems.Count > 0) lvSubObjects.CheckedItems[0].EnsureVisible();

        }

#pragma warning disable IDE0060 //unused parm
        /// <summary>
        /// Column 0 text is the child's name and the single sub-item fills column 1. Tag carries
        /// the ObjectId that btnOk_Click and the check restore cast back.
        /// </summary>
        private static ListViewItem createSubObjectLvItem(string subObjectName, string pSetCount, ObjectId oId, int imageIndex)
        {
            ListViewItem item = new ListViewItem
            {
                Text = subObjectName,
                Tag = oId,
                ImageIndex = imageIndex
            };
            item.SubItems.Add(pSetCount.ToString());
            return item; 
        }
#pragma warning restore IDE0060

        private void lvSubObjectsMenu_Opening(object sender, CancelEventArgs e)
        {
            // The entries are rebuilt on each opening, and Clear keeps them from piling up across
            // openings.
            lvSubObjectsMenu.Items.Clear();
            lvSubObjectsMenu.Items.Add(addMenuItem_CheckAll());
            lvSubObjectsMenu.Items.Add(addMenuItem_CheckNone());
            e.Cancel = false;
        }

        private ToolStripMenuItem addMenuItem_CheckAll()
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem(Localizer.GetString("MENU_Check_All"));
            menuItem.Click += new EventHandler(menuItem_CheckAll_Click);
            return menuItem;
        }

        private ToolStripMenuItem addMenuItem_CheckNone()
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem(Localizer.GetString("MENU_Check_None"));
            menuItem.Click += new EventHandler(menuItem_CheckNone_Click);
            return menuItem;
        }

        private void menuItem_CheckAll_Click(object sender, EventArgs e)
        {
            // BeginUpdate and EndUpdate hold redrawing until every row is changed, so a long list
            // repaints once.
            lvSubObjects.BeginUpdate();
            foreach (ListViewItem item in lvSubObjects.Items)
            {
                item.Checked = true;
            }
            lvSubObjects.EndUpdate();
        }

        private void menuItem_CheckNone_Click(object sender, EventArgs e)
        {
            lvSubObjects.BeginUpdate();
            foreach (ListViewItem item in lvSubObjects.Items)
            {
                item.Checked = false;
            }
            lvSubObjects.EndUpdate();
        }

        private void lvSubObjects_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The menu opens only when the right click falls inside the focused row's bounds,
                // not on empty space in the list.
                if (lvSubObjects.FocusedItem.Bounds.Contains(e.Location) == true)
                {
                    lvSubObjectsMenu.Show(Cursor.Position);
                }
            }
        }

        private void lvSubObjects_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Sorts the rows by the index of the clicked column.
            CvxListViewTools.SortLvByColumnIndex(lvSubObjects, e.Column, false);
        }
    }
}
