/*
 * Lets the user edit an alignment or profile from a double-click in the alignments list: the name,
 * the description, the design check set or the object style. The click handler reads the clicked
 * column's tag to find the parameter and checks whether the alignment comes from a data shortcut.
 * It then passes the selection to editAlignmentEditableParameters, which shows the matching dialog
 * and writes the change through NetApi or a transaction. Only an OK result makes the handler
 * rebuild the list with the same items selected and run processStaleDynamicObjectSetActions.
 */
namespace ObreRel.C3D.ProjectExplorer
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Runtime;
    using Autodesk.Civil.DatabaseServices;
    using Autodesk.Civil.Internal;

    internal partial class ExplorerForm : Form
    {
        /// <summary>
        /// Runs for any double-click on the alignments list, so it first works out which column was
        /// hit and leaves at once when the click was outside every column.
        /// </summary>
        private void lvAlignments_DoubleClick(object sender, EventArgs e)
        {
            ListView myListView = this.lvAlignments;

            //get the column so that we can properly modify the value, and look up values
            int myColumnIndex = CvxListViewTools.GetHitListViewColumnIndex(myListView);
            if (myColumnIndex < 0) { return; }
            // The sign of this tag matters below: a positive value marks a column that is locked
            // for data shortcut objects, while Math.Abs of it gives the parameter to edit.
            int myColumnID = (int)myListView.Columns[myColumnIndex].Tag; //warning -- this tag is set to whatever units the tag should be expressed in :( try to avoid a 2-way lookup
            string myColumnTitle = myListView.Columns[myColumnIndex].Text;

            //get our alignment's objectID, see if the primary alignment is part of a dataShortcut
            ObjectId alignmentId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(myListView);
            // For an alignment that is referenced from a data shortcut, only columns with a zero
            // or negative tag can be edited. For example, a tag of 3 returns here, while a tag of
            // -3 goes on and edits parameter 3.
            if (NetApi.IsObjectReferencedFromDataShortcut(alignmentId))
            {
                //if the one item that is selected is part of a data shortcut, do not allow changes to the values shown
                if (myColumnID > 0) { return; }
            }

            //get which parameter type we're being asked to change and go edit it
            ObreRel.C3D.ProjectExplorer.EditableParams.AlignmentAndProfileParams paramEdited = (EditableParams.AlignmentAndProfileParams)(Math.Abs(myColumnID));
            // The list is rebuilt and stale object set actions are processed only when the edit
            // ends with OK; cancelled, unchanged and unhandled edits leave the list as it is.
            if (editAlignmentEditableParameters(myListView, myColumnIndex, myColumnTitle, alignmentId, paramEdited) == DialogResult.OK)
            {
                //refresh the listview to show changes
                fillAlignmentsListView(this.lvAlignments, this.tCtrlAlignments, this.ssAlignments, false, null, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(this.lvAlignments), this.lvAlignmentsMenu, true, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
                processStaleDynamicObjectSetActions();
            }
        }
        /// <summary>
        /// Uses the first selected list item as the object to edit and returns the last dialog
        /// result. That result is Ignore when myParamType has no branch here, or when no dialog was
        /// shown.
        /// </summary>
        private DialogResult editAlignmentEditableParameters(ListView listView, int clickedSubItemIndex, string myColumnTitle, ObjectId alignmentId, ObreRel.C3D.ProjectExplorer.EditableParams.AlignmentAndProfileParams myParamType)
        {
            Document myDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // Stays Ignore unless a dialog runs, so the caller never refreshes for parameters that
            // this method does not handle.
            DialogResult drForm = DialogResult.Ignore;

            if (myParamType == EditableParams.AlignmentAndProfileParams.Name)
            {
                string objectName = listView.SelectedItems[0].SubItems[clickedSubItemIndex].Text;
                string myValue = listView.SelectedItems[0].SubItems[clickedSubItemIndex].Text;
                // A name equal to one of the no-name placeholders is treated as empty. The dialog
                // then opens blank, and confirming it still blank counts as no change.
                if (objectName == CvxStringConversions.strNoName || objectName == this.layoutStyle_explorerUI.GenericLabelNoName)
                {   //ah - the old expression of no-name rears it's ugly head
                    myValue = objectName = String.Empty;
                }
                bool success = false;
                // The dialog is shown again for as long as SetObjectName reports failure.
                // Cancelling, or confirming the same text, returns at once without renaming. The
                // pattern accepts only a non-empty name that has none of the listed characters.
                while (!success)
                {
                    drForm = showEditStringForm(Localizer.GetString("UICaption_SetValue"), myColumnTitle, ref myValue, true);
                    if (DialogResult.OK != drForm || objectName == myValue) { return drForm; }
                    success = NetApi.SetObjectName(alignmentId, myValue, "^[^<>/\\\\+\":;=|,*?']+$");
                }
            }
            else if (myParamType == EditableParams.AlignmentAndProfileParams.Description)
            {
                string objectDescription = String.Empty;
                string myValue = String.Empty;

                // The description is only read here, so no document lock is taken and the
                // transaction is disposed without a commit.
                using (Transaction myT = myDoc.Database.TransactionManager.StartTransaction())
                using (Profile pro = CvxListViewTools.GetProfileForReadFromSelectedListItem(myT, listView, false))
                {
                    // A profile found for the selected item takes priority, and the alignment is
                    // read only when no profile is found.
                    if (pro != null)
                    {
                        objectDescription = pro.Description;
                        myValue = pro.Description;
                    }
                    else
                    {
                        using (Alignment curAlignment = CvxListViewTools.GetAlignmentForReadFromSelectedListItem(myT, listView, false))
                        {
                            if (curAlignment != null)
                            {
                                objectDescription = curAlignment.Description;
                                myValue = curAlignment.Description;
                            }
                        }
                    }
                }

                //then we can prompt the user like so
                bool success = false;
                while (!success)
                {
                    drForm = showEditDescriptionForm(ref myValue, true, Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description"));
                    // Cancelling or keeping the original text leaves without writing anything, and
                    // the returned result tells the caller whether to refresh.
                    if (DialogResult.OK != drForm || objectDescription == myValue) { return drForm; }
                    success = NetApi.SetObjectDescription(alignmentId, myValue);
                }
            }
            else if (myParamType == EditableParams.AlignmentAndProfileParams.DesignCheckSet)
            {
                // This branch changes the drawing from the form, so the document is locked for the
                // whole read, prompt and write.
                using (DocumentLock myDocLock = myDoc.LockDocument())
                {
                    using (Transaction myT = myDoc.Database.TransactionManager.StartTransaction())
                    using (Profile pro = CvxListViewTools.GetProfileForReadFromSelectedListItem(myT, listView, true))
                    {
                        // Design check sets are handled only for an alignment. When a profile is
                        // found for the selected item, this branch changes nothing, and drForm
                        // stays Ignore.
                        if (pro != null) { }
                        else
                        {
                            using (Alignment curAlignment = CvxListViewTools.GetAlignmentForReadFromSelectedListItem(myT, listView, true))
                            {
                                if (curAlignment != null)
                                {
                                    // An alignment with no design speeds gets a warning and no
                                    // dialog, so nothing is changed and the caller does not
                                    // refresh.
                                    if (curAlignment.DesignSpeeds.Count == 0)
                                    {
                                        string warnText = Localizer.GetString("EXUI_Warning_no_design_speeds");
                                        showMessageBoxFromExplorerWindow(MessageBoxButtons.OK, MessageBoxIcon.Warning, warnText);
                                    }
                                    else
                                    {
                                        // A "none" entry with ObjectId.Null is placed at index 0,
                                        // so the dialog can also clear the check set.
                                        List<KeyValuePair<ObjectId, string>> myList = NetApi.GetAlignmentDesignCheckSetsList(myT, true);
                                        //add the none to the list
                                        myList.Insert(0, new KeyValuePair<ObjectId, string>(ObjectId.Null, CvxStringConversions.strNone));

                                        Dictionary<int, string> comboList = new Dictionary<int, string>();

                                        // Each combo key is the entry's position in myList, so the
                                        // index the dialog returns can be used to look up the
                                        // ObjectId again. For example, with the list [none, A, B]
                                        // and an alignment that uses B, currentIndex becomes 2. If
                                        // nothing matches, the index stays 0 and the dialog starts
                                        // on "none".
                                        int currentIndex = 0, comboListUpperBound = -1;
                                        foreach (KeyValuePair<ObjectId, string> kvp in myList)
                                        {
                                            comboListUpperBound++;
                                            comboList.Add(comboListUpperBound, kvp.Value);
                                            if (kvp.Key == curAlignment.DesignCheckSetId)
                                            {
                                                currentIndex = comboListUpperBound;
                                            }
                                        }

                                        drForm = showEditEnumForm(Localizer.GetString("EXUI_Change_Design_Check_Set"), myColumnTitle, ref currentIndex, comboList, true);
                                        // Returning here disposes the transaction without a
                                        // commit, which rolls back any change.
                                        if (drForm != DialogResult.OK) { return drForm; }

                                        // Choosing "none" only turns the check set off and keeps
                                        // the current DesignCheckSetId. Any other choice also
                                        // turns on UseDesignSpeed before it assigns the set.
                                        if (myList[currentIndex].Key == ObjectId.Null)
                                        {
                                            curAlignment.UseDesignCheckSet = false;
                                        }
                                        else
                                        {
                                            curAlignment.UseDesignSpeed = true;
                                            curAlignment.UseDesignCheckSet = true;
                                            curAlignment.DesignCheckSetId = myList[currentIndex].Key;
                                        }

                                        myT.Commit();
                                    }
                                }
                            }
                        }
                    }
                }
                // The screen is updated after the lock and the transaction are released, so that
                // the committed changes are drawn.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.UpdateScreen();
            }
            else if (myParamType == EditableParams.AlignmentAndProfileParams.ObjectStyle)
            {
                using (DocumentLock myDocLock = myDoc.LockDocument())
                {
                    using (Transaction myT = myDoc.Database.TransactionManager.StartTransaction())
                    using (Profile pro = CvxListViewTools.GetProfileForReadFromSelectedListItem(myT, listView, true))
                    {
                        if (pro != null)
                        {
                            // Profiles get the profile style list instead of the alignment one.
                            // The same position-to-index mapping is used, and the index stays 0
                            // when the current style is not in the list.
                            List<KeyValuePair<ObjectId, string>> myList = NetApi.GetProfileStylesList(myT, true);
                            Dictionary<int, string> comboList = new Dictionary<int, string>();

                            int currentIndex = 0, comboListUpperBound = -1;
                            foreach (KeyValuePair<ObjectId, string> kvp in myList)
                            {
                                comboListUpperBound++;
                                comboList.Add(comboListUpperBound, kvp.Value);
                                if (kvp.Key == pro.StyleId) { currentIndex = comboListUpperBound; }
                            }

                            drForm = showEditEnumForm(Localizer.GetString("UICaption_SetStyle"), myColumnTitle, ref currentIndex, comboList, true);
                            if (drForm != DialogResult.OK) { return drForm; }

                            // The style that was chosen is written only when the dialog returned
                            // OK, and it is kept only through the commit that follows.
                            pro.StyleId = myList[currentIndex].Key;
                            myT.Commit();
                        }
                        else
                        {
                            // This runs only when no profile was found for the selection, and then
                            // edits the alignment's own style.
                            using (Alignment curAlignment = CvxListViewTools.GetAlignmentForReadFromSelectedListItem(myT, listView, true))
                            {
                                if (curAlignment != null)
                                {
                                    List<KeyValuePair<ObjectId, string>> myList = NetApi.GetAlignmentStylesList(myT, true);
                                    Dictionary<int, string> comboList = new Dictionary<int, string>();

                                    int currentIndex = 0, comboListUpperBound = -1;
                                    foreach (KeyValuePair<ObjectId, string> kvp in myList)
                                    {
                                        comboListUpperBound++;
                                        comboList.Add(comboListUpperBound, kvp.Value);
                                        if (kvp.Key == curAlignment.StyleId) { currentIndex = comboListUpperBound; }
                                    }

                                    drForm = showEditEnumForm(Localizer.GetString("UICaption_SetStyle"), myColumnTitle, ref currentIndex, comboList, true);
                                    if (drForm != DialogResult.OK) { return drForm; }

                                    curAlignment.StyleId = myList[currentIndex].Key;
                                    myT.Commit();
                                }
                            }
                        }
                    }
                }
                Autodesk.AutoCAD.ApplicationServices.Core.Application.UpdateScreen();
            }
            // Reaching this line means either a branch finished, or no branch matched and the
            // result is still Ignore.
            return drForm;
        }
    }
}
