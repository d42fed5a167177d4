using System;
using System.Globalization;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm : Form
    {
        /// <summary>
        /// Menu item that picks codes for a subassembly link parameter from the code set style.
        /// click_GenericMenuItem_ShowCodeSetStyleForm reads the style id from the Tag and the form
        /// mode, as an integer string, from the Name. Without a valid style the item is disabled.
        /// </summary>
        private ToolStripMenuItem addGenericMenuItem_CodeSetStyle(ObjectId codeSetStyleId, bool isEnabled, string strMenuText, CodeSetStyleFormMode formMode)
        {
            ToolStripMenuItem item = new ToolStripMenuItem
            {
                Text = strMenuText,
                Tag = codeSetStyleId,
                Name = ((int)formMode).ToString(CultureInfo.InvariantCulture),
                Enabled = isEnabled && NetApi.IsValidObjectId(codeSetStyleId)
            };
            item.Click += new EventHandler(click_GenericMenuItem_ShowCodeSetStyleForm);
            return item;
        }
    }
}
