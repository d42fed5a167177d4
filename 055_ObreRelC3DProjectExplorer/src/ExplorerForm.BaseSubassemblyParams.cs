namespace ObreRel.C3D.ProjectExplorer
{
    using System;
    using System.Windows.Forms;

    internal partial class ExplorerForm : Form
    {
        /// <summary>
        /// Enter gives the same edit as a double-click on the value column, but with no check of
        /// which column is active.
        /// </summary>
        private void lvBaseSubassemblyParams_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) { return; }
        
            editSubassemblyParameterValue(CvxBaseObjectType.Subassembly);
            processStaleDynamicObjectSetActions();
        }
        private void lvBaseSubassemblyParams_DoubleClick(object sender, EventArgs e)
        {
            //get the column so that we can properly modify the value, and look up values
            int clickedColumnIndex = CvxListViewTools.GetHitListViewColumnIndex(this.lvBaseSubassemblyParams);
            if (clickedColumnIndex < 0) { return; }
            int clickedColumnID = (int)this.lvBaseSubassemblyParams.Columns[clickedColumnIndex].Tag; //warning -- this tag is set to whatever units the tag should be expressed in :( try to avoid a 2-way lookup

            //if they clicked the value column we work our magic
            if (clickedColumnID == (int)EditableParams.BaseSubassemblyParameterParams.Value)
            {
                editSubassemblyParameterValue(CvxBaseObjectType.Subassembly);
                processStaleDynamicObjectSetActions();
            }
        }
    }
}
