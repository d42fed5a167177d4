/*
 * Shows a dialog listing corridors by icon, name and description, and reports which one the user
 * chose, whether they cancelled, or whether they asked to pick one in the drawing instead. The
 * constructor scales icons and column widths to the system scale factor, stores the list and
 * preselected id, then fills the list. Selection changes update m_SelectedObjectId, which Result
 * reads after the dialog closes. The picker button closes the dialog with Retry and sets
 * m_bIsPicking, so the caller can run PickInDwg, which repeats the editor prompt until an accepted
 * corridor is picked or the prompt ends.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AeccSetFeatureGrade.UI.Main;
using static AeccFeatureElevCorridorAndGrading.SetFeatureElevCorridor.Properties.SFECResources;
namespace AeccFeatureElevCorridorAndGrading.SetFeatureElevCorridor.UI
{
    public partial class CorridorSelector : Form
    {
        /// <summary>
        /// Set only by the picker button; Result passes it back so the caller knows to prompt in
        /// the drawing rather than treat the close as final.
        /// </summary>
        private bool m_bIsPicking = false;

        public CorridorSelector(List<CorridorInfo> infos, ObjectId selectedObjectId)
        {
            // Must run first, because ScaleIcons and RefreshListView use the controls and image
            // lists it creates.
            InitializeComponent();

            ScaleIcons();
            ScaleListViewColumns();

            m_CorridorInfos = infos;
            m_SelectedObjectId = selectedObjectId;

            RefreshListView();
        }

        public struct CorridorInfo
        {
            public ObjectId objectId;
            public string name;
            public string description;
        }

        private ObjectId m_SelectedObjectId = ObjectId.Null;
        private List<CorridorInfo> m_CorridorInfos = new List<CorridorInfo>();

        public class ResultInfo
        {
            public bool IsCanceled { get; set; }
            public ObjectId SelectObjecId { get; set; }
            public bool IsPicking { get; set; }
        }

        /// <summary>
        /// On Cancel no id is returned even if a row was selected; otherwise, for OK or the
        /// picker's Retry, IsCanceled is true only when no id is held, as with an empty list.
        /// </summary>
        public ResultInfo Result
        {
            get
            {
                if (DialogResult == DialogResult.Cancel)
                {
                    return new ResultInfo()
                    {
                        IsCanceled = true,
                        SelectObjecId = ObjectId.Null,
                        IsPicking = m_bIsPicking
                    };
                }
                else
                {
                    return new ResultInfo()
                    {
                        IsCanceled = m_SelectedObjectId == ObjectId.Null,
                        SelectObjecId = m_SelectedObjectId,
                        IsPicking = m_bIsPicking
                    };
                }
            }
        }

        private void RefreshListView()
        {
            CorridorsListView.BeginUpdate();
            CorridorsListView.Items.Clear();

            // With no id given, the first corridor is preselected, so OK on a non-empty list
            // returns a corridor even if the user clicks nothing.
            if (m_SelectedObjectId == ObjectId.Null && m_CorridorInfos.Count() > 0)
            {
                m_SelectedObjectId = m_CorridorInfos[0].objectId;
            }
            for (int i = 0; i < m_CorridorInfos.Count(); i++)
            {
                var info = m_CorridorInfos[i];
                var item = new ListViewItem();
                // Index 0 is the corridor icon; index 1 is the picker icon used by the button.
                item.ImageIndex = 0;
                item.Text = info.name;
                item.SubItems.Add(info.description);
                // The Tag carries the ObjectId so the selection handler reads it straight from the
                // item.
                item.Tag = info.objectId;
                var listItem = CorridorsListView.Items.Add(item);
                if (info.objectId == m_SelectedObjectId)
                {
                    listItem.Selected = true;
                }
            }
            // Moves focus to the list so the preselected row shows as active.
            CorridorsListView.Select();
            CorridorsListView.EndUpdate();
        }

        public static PromptEntityResult PickCorridor()
        {
            var opts = new PromptEntityOptions("\n" + STR_PROMPT_CORRIDOR);
            opts.SetRejectMessage("\n" + STR_REJECT_MSG_CORRIDOR);
            // Passing false lets classes derived from Corridor be picked as well.
            opts.AddAllowedClass(typeof(Corridor), false);
            // Lets Enter end the prompt with status None, which PickInDwg treats as finishing
            // without a cancel.
            opts.AllowNone = true;
            return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetEntity(opts);
        }

        /// <summary>
        /// Returns ObjectId.Null unless a corridor accepted by IsCorridorIncluded is picked; a
        /// rejected pick prints a message and prompts again.
        /// </summary>
        public static ObjectId PickInDwg(ref MonitoredPromptPoint monitoredPromptPoint, ref bool bIsCanceled)
        {
            var pickedObjectId = ObjectId.Null;
            bIsCanceled = false;

            while(true)
            {
                var pickConrridorResult = PickCorridor();
                // A null result ends the loop with a Null id and bIsCanceled left false.
                if(pickConrridorResult == null)
                {
                    break;
                }
                if(pickConrridorResult.Status == PromptStatus.OK)
                {
                    if(monitoredPromptPoint.pointCorridorRelation.IsCorridorIncluded(pickConrridorResult.ObjectId))
                    {
                        pickedObjectId = pickConrridorResult.ObjectId;
                        break;
                    }
                    else
                    {
                        // 해당 코리더가 두번째 포인트 부분을 커버하지 않으면 선택 불가
                        Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\n" + STR_PICKED_CORRIDOR_DONT_INCLUDE_SECOND_POINT);
                    }
                }
                else
                {
                    // Only Cancel clears the monitored point's result and sets bIsCanceled; None
                    // or Error end with a Null id and no cancel.
                    if(pickConrridorResult.Status == PromptStatus.Cancel)
                    {
                        monitoredPromptPoint.result = null;
                        bIsCanceled = true;
                    }
                    break;
                }
            }

            return pickedObjectId;
        }
        private void CorridorPickerButton_Click(object sender, EventArgs e)
        {
            m_bIsPicking = true;
            // Retry leaves DialogResult apart from Cancel, so Result still reports the current
            // selection alongside IsPicking.
            DialogResult = DialogResult.Retry;
            Close();
        }
        private void CorridorsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            var items = CorridorsListView.SelectedItems;
            // A moment with no selection is ignored, keeping the last chosen id instead of
            // clearing it.
            if ( items.Count == 0)
            {
                return;
            }

            m_SelectedObjectId = (ObjectId)items[0].Tag;
        }

        private void Help_Button_Click(object sender, EventArgs e)
        {
            Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(string.Empty, "SetFeatureElevCorridor");
        }
        void ScaleIcons()
        {

            // At 150% scale, 1.5 × 16 = 24, so each icon is redrawn into a 24×24 bitmap.
            int imageSize = (int)(Autodesk.Windows.ScaleFactor.System.ToDouble() * 16);

            ScaledImageList.ImageSize = new System.Drawing.Size(imageSize, imageSize);

            for (int i = 0; i < CorridorIconImageList.Images.Count; i++)
            {
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(imageSize, imageSize);
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
               
                var img = CorridorIconImageList.Images[i];
                g.DrawImage(img,
                          new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height),
                          new System.Drawing.Rectangle(0, 0, img.Width, img.Height),
                          System.Drawing.GraphicsUnit.Pixel);
                
                ScaledImageList.Images.Add(bmp);
            }
            // Replaces the unscaled list the designer assigned; indices still match because images
            // are added in the same order.
            CorridorsListView.SmallImageList = ScaledImageList;
            CorridorPickerButton.ImageList = ScaledImageList;
        }
        void ScaleListViewColumns()
        {
            // At 1.5, 87 × 1.5 = 130.5 truncates to 130 and 135 × 1.5 = 202.5 to 202.
            NameCol.Width = (int)(Autodesk.Windows.ScaleFactor.System.ToDouble() * 87);
            DescriptionCol.Width = (int)(Autodesk.Windows.ScaleFactor.System.ToDouble() * 135);
        }
    }
}
