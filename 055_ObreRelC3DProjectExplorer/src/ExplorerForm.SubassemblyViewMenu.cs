/*
 * Menu and toolbar handlers for the subassembly view picture box; each adjusts shared view state
 * (zoom-axis flags, drag coordinates, extents) and then calls redrawSubassemblyView with the
 * current drag coordinates so the change shows at once.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using Microsoft.Win32;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.Windows.Documents.Flow;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Styles;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using AcDatabase = Autodesk.AutoCAD.DatabaseServices.Database;
using AcApplication = Autodesk.AutoCAD.ApplicationServices.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {


        private void ddItmUvZoomModeElevOnly_Click(object sender, EventArgs e)
        {
            // Copies the chosen item's image and text onto the drop-down button so it shows the
            // active zoom mode.
            ddbtnUvZoomMode.Image = ddItmUvZoomModeElevOnly.Image;
            ddbtnUvZoomMode.ToolTipText = ddItmUvZoomModeElevOnly.Text;

            // Zoom then scales only the vertical axis; the horizontal scale stays fixed.
            subassemblyView_ZoomAffectsHorizAxis = false;
            subassemblyView_ZoomAffectsVertAxis = true;
        }

        private void mnUvCopy_Click(object sender, EventArgs e)
        {
            // The redraw with true is expected to leave a bitmap in pBoxSubassemblyView.Image for
            // the clipboard.
            redrawSubassemblyView(subassemblyView_DragCoords, true);

            if (pBoxSubassemblyView.Image is not null)
            {
                Clipboard.SetImage(pBoxSubassemblyView.Image);
                // The bitmap is cleared before the normal redraw, so the view returns to its usual
                // rendering.
                pBoxSubassemblyView.Image = null;
            }

            redrawSubassemblyView(subassemblyView_DragCoords, false);
        }

        private void mnUvZoomToExtents_Click(object sender, EventArgs e)
        {
            setSubassemblyViewExtents();
            redrawSubassemblyView(subassemblyView_DragCoords, false);
        }

        private void mnUvPanToCenter_Click(object sender, EventArgs e)
        {
            // Resets the pan offset to the centre computed from the picture box's current width
            // and height.
            subassemblyView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxSubassemblyView.Width, pBoxSubassemblyView.Height);
            redrawSubassemblyView(subassemblyView_DragCoords, false);
        }

        private void mnUvOptions_Click(object sender, EventArgs e)
        {
            // Opens preferences on the subassemblies page; the styles are passed by ref so edits
            // come back into the form's fields.
            showPreferencesForm("tPageBaseSubassemblies", ref preferencesStyle, ref reportStyle_objectSetsGlobal, ref tableStyle_objectSetsGlobal);
        }
    }
}
