namespace ObreRel.C3D.ProjectExplorer
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Autodesk.AutoCAD.DatabaseServices;

    internal partial class ExplorerForm : Form
    {
        /// <summary>
        /// Only single-row edits start here; the positive column ID rule for data shortcuts works
        /// the same way as for alignments.
        /// </summary>
        private void lvBaseSubassemblies_DoubleClick(object sender, EventArgs e)
        {
            //get the column so that we can properly modify the value, and look up values
            int clickedColumnIndex = CvxListViewTools.GetHitListViewColumnIndex(this.lvBaseSubassemblies);
            if (clickedColumnIndex < 0) { return; }
            int clickedColumnID = (int)this.lvBaseSubassemblies.Columns[clickedColumnIndex].Tag; //warning -- this tag is set to whatever units the tag should be expressed in :( try to avoid a 2-way lookup

            //get which parameter type we're being asked to change and go edit it
            EditableParams.BaseSubassemblyParams paramEdited = (EditableParams.BaseSubassemblyParams)(Math.Abs(clickedColumnID));

            ObjectId mySelectedObjectId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(this.lvBaseSubassemblies);
            if (NetApi.IsObjectReferencedFromDataShortcut(mySelectedObjectId))
            {
                //if the one item that is selected is part of a data shortcut, do not allow changes to the values shown
                if (clickedColumnID > 0) { return; }
            }
            // The handle string is passed as the selection name so the refilled list can select
            // the same row again.
            editBaseSubassemblies(new List<ObjectId>() { mySelectedObjectId }, paramEdited, new string[] { mySelectedObjectId.Handle.ToString() });
        }

        /// <summary>
        /// Edits name or description for one or more subassemblies; a name can only be set when
        /// exactly one is given, and other combinations fall through with Ignore and no refresh.
        /// </summary>
        private void editBaseSubassemblies(List<ObjectId> subassemblyIds, EditableParams.BaseSubassemblyParams myParamType, string[] selectedNames)
        {
            DialogResult drForm = DialogResult.Ignore;
            if (subassemblyIds.Count == 0) { return; }

            if (myParamType == EditableParams.BaseSubassemblyParams.Name && subassemblyIds.Count == 1)
            {
                string myValue = NetApi.GetCivil3DObjectNameByObjectId(subassemblyIds[0]);
                bool success = false;
                while (!success)
                {
                    drForm = showEditStringForm(Localizer.GetString("UICaption_SetValue"), Localizer.GetString("LAYS_Subassembly_Name"), ref myValue, true);
                    // Unlike the other lists, OK with an unchanged value still writes and
                    // refreshes.
                    if (DialogResult.OK != drForm) { return; }
                    success = NetApi.SetObjectName(subassemblyIds[0], myValue, "^[^<>/\\\\+\":;=|,*?']+$");
                }
            }
            else if (myParamType == EditableParams.BaseSubassemblyParams.Description)
            {
                // Gets one starting text for all the given subassemblies, and
                // SetObjectDescriptions applies the result to every one of them.
                string myValue = NetApi.GetObjectDescriptions(subassemblyIds);

                bool success = false;
                while (!success)
                {
                    drForm = showEditDescriptionForm(ref myValue, true, Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description"));
                    if (DialogResult.OK != drForm) { return; }
                    success = NetApi.SetObjectDescriptions(subassemblyIds, myValue);
                }
            }
            if (drForm == DialogResult.OK)
            {
                //refresh the listview to show changes
                this.baseSubassemblies_forMainUI = NetApi.GetSubassemblies(layoutStyle_explorerUI);
                fillBaseSubassembliesListView(false, this.lvBaseSubassemblies, this.lvBaseSubassemblyParams, this.ssBaseSubassemblies, selectedNames, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI, this.preferencesStyle.UiBaseSubassemblyFilterStyle, this.baseSubassemblies_forMainUI);
                processStaleDynamicObjectSetActions();
            }
        }
    }
}
