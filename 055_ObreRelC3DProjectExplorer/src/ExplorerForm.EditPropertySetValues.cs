/*
 * Edits the value of one property-set property shown in the property sets list, for every property
 * set that the selected row covers. The type and the starting value come from the first property
 * set. The property's data type picks the dialog: text, real, integer, a yes/no choice or a list
 * choice. The new value goes to NetApi.SetPropertySetsValue inside a locked-document transaction,
 * which is committed only on OK. After a commit, the list is rebuilt, dynamic object sets are
 * processed, the view is redrawn, and a waypoint records the edit.
 */
namespace ObreRel.C3D.ProjectExplorer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Autodesk.Aec.DatabaseServices;
    using Autodesk.Aec.PropertyData;
    using Autodesk.Aec.PropertyData.DatabaseServices;
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.Civil.Internal;

    internal partial class ExplorerForm : Form
    {
        /// <summary>
        /// Needs at least one selected row in lvPropertySets, because it reads SelectedItems[0]
        /// with no check first.
        /// </summary>
        private void editPropertySetsValue()
        {
            ListViewItem myItem = this.lvPropertySets.SelectedItems[0];

            // Rows whose Tag is not a CvxPropertySetProperty cannot be edited, and the method
            // returns for them.
            if (!(myItem.Tag is CvxPropertySetProperty)) { return; }
            CvxPropertySetProperty curProp = (CvxPropertySetProperty)myItem.Tag;
            if (!curProp.IsEditable || curProp.PsetIds.Count == 0) { return; }    //i don't think this can be true, but let's be safe

            // Stays None when the data type has no branch here or a list cannot be shown, which
            // skips both the commit and the refresh.
            DialogResult drForm = DialogResult.None;

            Document myDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock myDocLock = myDoc.LockDocument())
            using (Transaction myT = myDoc.Database.TransactionManager.StartTransaction())
            {
                object originalValue = null;
                UnitType unitType;
                ObjectId propertySetDefinitionID;
                // The starting value, its unit type and the definition id are read from the first
                // property set only, even though the update is passed curProp with all of its
                // PsetIds.
                using (PropertySet tempPset = myT.GetObject(curProp.PsetIds[0], OpenMode.ForRead) as PropertySet)
                {
                    propertySetDefinitionID = tempPset.PropertySetDefinition;
                    using (PropertyValueUnitPair myPair = tempPset.GetValueAndUnitAt(curProp.Id))
                    {
                        originalValue = myPair.Value;
                        unitType = myPair.UnitType;
                    }
                }

                //for strings
                if (curProp.DataType == Autodesk.Aec.PropertyData.DataType.Text || curProp.DataType == Autodesk.Aec.PropertyData.DataType.AlphaIncrement)
                {
                    // The "as" cast gives null when the stored value is not a string, so the
                    // dialog then starts from null.
                    string value = originalValue as string;
                    drForm = showEditStringForm(Localizer.GetString("UICaption_SetValue"), curProp.Name, ref value, true);
                    if (drForm == DialogResult.OK)
                    {
                        NetApi.SetPropertySetsValue(myT, curProp, value, unitType);
                    }
                }
                //for doubles
                else if (curProp.DataType == Autodesk.Aec.PropertyData.DataType.Real)
                {
                    double dbl = (double)originalValue;
                    drForm = showEditDoubleForm(curProp.Name, this.layoutStyle_explorerUI.WorldDecimalPlaces, ref dbl, true);

                    if (drForm == DialogResult.OK)
                    {
                        NetApi.SetPropertySetsValue(myT, curProp, dbl, unitType);
                    }
                }
                //for integers
                else if (curProp.DataType == Autodesk.Aec.PropertyData.DataType.Integer || curProp.DataType == Autodesk.Aec.PropertyData.DataType.AutoIncrement)
                {
                    int intValue = (int)originalValue;
                    drForm = showEditIntForm(curProp.Name, ref intValue, true);
                    if (drForm == DialogResult.OK)
                    {
                        NetApi.SetPropertySetsValue(myT, curProp, intValue, unitType);
                    }
                }
                //for yes/no
                else if (curProp.DataType == Autodesk.Aec.PropertyData.DataType.TrueFalse)
                {
                    // Yes/no values are mapped to the combo keys 1 and 0, and are turned back into
                    // a bool by testing for 1.
                    int intValue = ((bool)originalValue == true ? 1 : 0);

                    Dictionary<int, string> formattedList = NetApi.GetFormattedBooleanValues(myT, curProp, unitType);

                    drForm = showEditEnumForm(Localizer.GetString("UICaption_SetValue"), curProp.Name, ref intValue, formattedList, true);
                    if (drForm == DialogResult.OK)
                    {
                        NetApi.SetPropertySetsValue(myT, curProp, intValue == 1, unitType);
                    }
                }
                //for unformatted lists
                //in the event that the unformatted and formatted definitions don't match, we skip the options
                else if (curProp.DataType == Autodesk.Aec.PropertyData.DataType.List)
                {
                    Dictionary<int, string> myUnformattedList = NetApi.GetUnformattedAecListItems(myT, curProp, propertySetDefinitionID);
                    Dictionary<int, string> comboList = NetApi.GetFormattedAecListItems(myT, curProp, unitType, myUnformattedList);

                    // If no unformatted item matches the stored text, FirstOrDefault gives a
                    // default pair, so the dialog starts at key 0.
                    int indexCurrentValue = myUnformattedList.Where(x => x.Value == (string)originalValue).FirstOrDefault().Key;
                    // When the formatted and unformatted lists differ in length, no dialog is
                    // shown and drForm stays None, so nothing is written.
                    if (myUnformattedList.Count == comboList.Count)
                    {
                        drForm = showEditEnumForm(Localizer.GetString("UICaption_SetValue"), curProp.Name, ref indexCurrentValue, comboList, true);
                        if (drForm == DialogResult.OK)
                        {
                            // The unformatted text for the chosen key is stored, not the formatted
                            // text shown in the dialog.
                            NetApi.SetPropertySetsValue(myT, curProp, myUnformattedList[indexCurrentValue], unitType);
                        }
                    }
                }


                //only commit if we're saving it
                if (drForm == DialogResult.OK)
                {
                    myT.Commit();
                }
            }
            // The refresh runs after the transaction and the lock are released, so the rebuilt
            // list reads the committed values.
            if (drForm == DialogResult.OK)
            {
                //refresh the lists to show changes
                addContentToPropertySetsListView();
                processStaleDynamicObjectSetActions();
                RedrawActiveView();

                // Records the selected tab's name, the property data type and how many property
                // sets were updated.
                AdpWaypoint myWaypoint = new AdpWaypoint("CIV3D.PE.PropertySetValueEdited");
                myWaypoint.addAttribute("ObjectCategoryType", this.tCtrlExplorerForm.SelectedTab.Name, false);
                myWaypoint.addAttribute("PropertyType", curProp.DataType.ToString(), false);
                myWaypoint.addAttribute("PropertySetsUpdatedCount", curProp.PsetIds.Count);
                myWaypoint.reached();
            }
        }
    }
}
