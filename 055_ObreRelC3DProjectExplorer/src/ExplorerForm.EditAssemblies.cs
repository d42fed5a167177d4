/*
 * Handles a double-click in the assemblies list by editing one property of the selected assembly:
 * its name, description, code set style, object style or type. The clicked column's tag is cast
 * straight to an assembly parameter, and one branch per parameter shows a dialog. Name and
 * description are written through NetApi. The other three are written to the assembly, opened for
 * write inside a locked document and a transaction that is committed only on OK. After a
 * successful edit the list is rebuilt with the same names selected, and
 * processStaleDynamicObjectSetActions runs.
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
        /// Works on the active document and the first selected assembly. Every cancel, unchanged
        /// value or missing object returns at once, which skips the refresh at the end.
        /// </summary>
        private void lvAssemblies_DoubleClick(object sender, EventArgs e)
        {
            Document myDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            ListView myListView = this.lvAssemblies;

            //get the column so that we can properly modify the value, and look up values
            int myColumnIndex = CvxListViewTools.GetHitListViewColumnIndex(myListView);
            // A click outside every column gives a negative index and does nothing.
            if (myColumnIndex < 0) { return; }
            int myColumnID = (int)myListView.Columns[myColumnIndex].Tag; //warning -- this tag is set to whatever units the tag should be expressed in :( try to avoid a 2-way lookup
            string myColumnTitle = myListView.Columns[myColumnIndex].Text;

            //get our assembly's objectID
            ObjectId assemblyId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(myListView);
            // Here the tag is cast as it stands, with no Math.Abs and no data shortcut check, so
            // the tag value has to equal one of the AssemblyParams members exactly.
            ObreRel.C3D.ProjectExplorer.EditableParams.AssemblyParams paramEdited = (EditableParams.AssemblyParams)myColumnID;
            // Stays Ignore for any tag that matches none of the branches below, so the list is not
            // rebuilt.
            DialogResult drForm = DialogResult.Ignore;

            //we allow editing the name, description, code set style, style or type
            if (paramEdited == ObreRel.C3D.ProjectExplorer.EditableParams.AssemblyParams.Name)
            {
                string objectName = myListView.SelectedItems[0].SubItems[myColumnIndex].Text;
                string myValue = myListView.SelectedItems[0].SubItems[myColumnIndex].Text;
                bool success = false;
                // Shows the rename dialog again for as long as SetObjectName returns false.
                // Cancel, or the unchanged name, returns without a refresh.
                while (!success)
                {
                    drForm = showEditStringForm(Localizer.GetString("UICaption_SetValue"), myColumnTitle, ref myValue, true);
                    if (DialogResult.OK != drForm || objectName == myValue) { return; }
                    success = NetApi.SetObjectName(assemblyId, myValue, "^[^<>/\\\\+\":;=|,*?']+$");
                }
            }
            else if (paramEdited == ObreRel.C3D.ProjectExplorer.EditableParams.AssemblyParams.Description)
            {
                string objectDescription = String.Empty;
                string myValue = String.Empty;

                // The current description is read in a transaction that is never committed,
                // because nothing is changed here.
                using (Transaction myT = myDoc.Database.TransactionManager.StartTransaction())
                using (Assembly myAssembly = myT.GetObject(assemblyId, OpenMode.ForRead) as Assembly)
                {
                    // An id that does not open as an Assembly ends the handler before any dialog
                    // is shown.
                    if (null == myAssembly) { return; }
                    objectDescription = myAssembly.Description;
                    myValue = myAssembly.Description;
                }

                bool success = false;
                while (!success)
                {
                    drForm = showEditDescriptionForm(ref myValue, true, Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description"));
                    if (DialogResult.OK != drForm || objectDescription == myValue) { return; }
                    success = NetApi.SetObjectDescription(assemblyId, myValue);
                }
            }
            else if (paramEdited == ObreRel.C3D.ProjectExplorer.EditableParams.AssemblyParams.CodeSetStyle)
            {
                // The lock, the transaction and the object opened for write all stay open while
                // the modal dialog is shown. The change is kept only if Commit runs.
                using (DocumentLock myDocLock = myDoc.LockDocument())
                using (Transaction myT = myDoc.Database.TransactionManager.StartTransaction())
                using (Assembly myAssembly = myT.GetObject(assemblyId, OpenMode.ForWrite) as Assembly)
                {
                    if (null == myAssembly) { return; }
                    //these code sets MUST be set to a value
                    List<KeyValuePair<ObjectId, string>> myList = NetApi.GetCodeSetStylesList(myT, true);

                    Dictionary<int, string> comboList = new Dictionary<int, string>();

                    // The combo keys are positions in myList, so myList[currentIndex] gives back
                    // the chosen style. If the current code set style is not in the list, the
                    // dialog starts on the first entry.
                    int currentIndex = 0, comboListUpperBound = -1;
                    foreach (KeyValuePair<ObjectId, string> kvp in myList)
                    {
                        comboListUpperBound++;
                        comboList.Add(comboListUpperBound, kvp.Value);
                        if (kvp.Key == myAssembly.CodeSetStyleId)
                        {
                            currentIndex = comboListUpperBound;
                        }
                    }

                    drForm = showEditEnumForm(Localizer.GetString("UICaption_SetStyle"), myColumnTitle, ref currentIndex, comboList, true);
                    // Returning before Commit discards the transaction, so the assembly is left
                    // unchanged.
                    if (drForm != DialogResult.OK) { return; }

                    myAssembly.CodeSetStyleId = myList[currentIndex].Key;
                    myT.Commit();
                }
            }
            else if (paramEdited == ObreRel.C3D.ProjectExplorer.EditableParams.AssemblyParams.ObjectStyle)
            {
                using (DocumentLock myDocLock = myDoc.LockDocument())
                using (Transaction myT = myDoc.Database.TransactionManager.StartTransaction())
                {
                    using (Assembly myAssembly = myT.GetObject(assemblyId, OpenMode.ForWrite) as Assembly)
                    {
                        // The object style uses the same steps as the code set style, with the
                        // assembly style list in place of the code set style list.
                        if (null == myAssembly) { return; }
                        //show a list of all the assembly styles to the user so that they can select which one they want to use
                        List<KeyValuePair<ObjectId, string>> myList = NetApi.GetAssemblyStylesList(myT, true);

                        Dictionary<int, string> comboList = new Dictionary<int, string>();

                        int currentIndex = 0, comboListUpperBound = -1;
                        foreach (KeyValuePair<ObjectId, string> kvp in myList)
                        {
                            comboListUpperBound++;
                            comboList.Add(comboListUpperBound, kvp.Value);
                            if (kvp.Key == myAssembly.StyleId) { currentIndex = comboListUpperBound; }
                        }

                        drForm = showEditEnumForm(Localizer.GetString("UICaption_SetStyle"), myColumnTitle, ref currentIndex, comboList, true);
                        if (drForm != DialogResult.OK) { return; }

                        myAssembly.StyleId = myList[currentIndex].Key;
                        myT.Commit();
                    }
                }
            }
            else if (paramEdited == ObreRel.C3D.ProjectExplorer.EditableParams.AssemblyParams.Type)
            {
                using (DocumentLock myDocLock = myDoc.LockDocument())
                using (Transaction myT = myDoc.Database.TransactionManager.StartTransaction())
                using (Assembly myAssembly = myT.GetObject(assemblyId, OpenMode.ForWrite) as Assembly)
                {
                    if (null == myAssembly) { return; }

                    // For the type, the combo keys are the integer values of the AssemblyType enum
                    // and not list positions. So the selected key is cast straight back to
                    // AssemblyType when it is written.
                    int currentIndex = (int)myAssembly.Type;
                    Dictionary<int, string> comboList = new Dictionary<int, string>();
                    Dictionary<int, string> codeSetStyles = NetApi.GetEnumAsDictionary(myAssembly.Type);
                    foreach (KeyValuePair<int, string> kvp in codeSetStyles)
                    {
                        // Each enum value is shown with localized text, while the key stays the
                        // raw integer value.
                        comboList.Add(kvp.Key, CvxLocalize.GetAssemblyTypeEnumToText((AssemblyType)kvp.Key));
                    }

                    drForm = showEditEnumForm(Localizer.GetString("UICaption_SetValue"), myColumnTitle, ref currentIndex, comboList, true);
                    if (drForm != DialogResult.OK) { return; }

                    myAssembly.Type = (AssemblyType)currentIndex;
                    myT.Commit();
                }
            }
            //refresh the listview to show changes
            if (drForm == DialogResult.OK)
            {
                // Rebuilds both the assemblies and the subassemblies lists and reselects the
                // assemblies that were selected before.
                fillAssembliesListView(false, this.lvAssemblies, this.lvSubAssemblies, this.ssAssemblies, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(this.lvAssemblies), this.preferencesStyle.UiAssemblyFilterStyle, true, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
                processStaleDynamicObjectSetActions();
            }
        }
    }
}
