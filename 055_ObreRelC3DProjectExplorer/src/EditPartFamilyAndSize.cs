/*
 * Shows a modal dialog that lists the part families of a network's parts list, filtered to one
 * domain, with each family's sizes as child nodes, and returns the family and size the user picks.
 * The constructor stores the incoming ids, and InitializeComponent builds the controls and hooks
 * the Load and OK handlers. On Load, one read-only transaction walks from network to parts list to
 * families to sizes to fill the tree. On OK, the ids stored in the selected size node are copied
 * into familyId and sizeId, which callers read after the dialog closes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Point = System.Drawing.Point;

namespace ObreRel.C3D.ProjectExplorer
{
    internal class EditPartFamilyAndSize : Form
    {
        /// <summary>
        /// Decides which part families are listed, and whether the pipe or the structure icon is
        /// used.
        /// </summary>
        private DomainType domainType;
        private IContainer components;
        private Button btnCancel;
        private Button btnOk;
        private ImageList imageList_16;
        private TreeView treeView1;
        /// <summary>
        /// Holds the caller's ids until OK accepts a size node, and is overwritten only then, so a
        /// cancelled dialog leaves the incoming values as they were.
        /// </summary>
        internal ObjectId familyId = ObjectId.Null;
        internal ObjectId sizeId = ObjectId.Null;
        private ObjectId networkId = ObjectId.Null;

        /// <summary>
        /// Only stores state here; the tree is filled later, when the form's Load event runs.
        /// </summary>
        internal EditPartFamilyAndSize(ObjectId incomingNetworkId, ObjectId incomingFamilyId, ObjectId incomingSizeId, DomainType incomingDomainType)
        {
            this.networkId = incomingNetworkId;
            this.familyId = incomingFamilyId;
            this.sizeId = incomingSizeId;
            this.domainType = incomingDomainType;
            this.InitializeComponent();
        }

        private void localizeUI()
        {
            this.Text = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_EditPartFamily"));
           (this.btnOk).Text = Localizer.GetString("OUI_OK");
            (this.btnCancel).Text = Localizer.GetString("OUI_Cancel");
        }

        private void editPartFamilyAndSize_Load(object sender, System.EventArgs e)
        {
            this.localizeUI();

            // images
            using (Graphics graphics = this.CreateGraphics())
            {
                Size size;
                // Gives a resource-name prefix and an icon size for the current display scaling;
                // the list is cleared and refilled so that index 0 is the pipe image and index 1
                // is the structure image.
                string text = CvxUtilities.GetWindowsScalingFactor(graphics, out size);
                this.imageList_16.Images.Clear();
                this.imageList_16.ImageSize = size;
                this.imageList_16.Images.Add(new Bitmap(base.GetType(), string.Format("{0}{1}", text, "pipe_16.png")));
                this.imageList_16.Images.Add(new Bitmap(base.GetType(), string.Format("{0}{1}", text, "structure_16.png")));
            }

            // Matches the order in which the images were just added: Pipe gives 0, and any other
            // domain gives 1.
            int imageIndex = (this.domainType == DomainType.Pipe) ? 0 : 1;

            // The transaction is disposed without a commit, since the database is only read here.
            using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                using (Network network = acTrans.GetObject(this.networkId, OpenMode.ForRead) as Network)
                {
                    // The cast gives null when the id is not a Network; with OK disabled, the user
                    // can only cancel, and the tree stays empty.
                    if (network == null)
                    {
                        CvxUtilities.ShowMessageBoxGeneric(MessageBoxButtons.OK, MessageBoxIcon.Hand, Localizer.GetString("ERR_InvalidPipeNetwork"));
                        this.btnOk.Enabled = false;
                        return; // sanity check
                    }

                    if (!NetApi.IsValidObjectId(network.PartsListId))
                    {
                        CvxUtilities.ShowMessageBoxGeneric(MessageBoxButtons.OK, MessageBoxIcon.Hand, Localizer.GetString("ERR_MissingOrInvalidPartsList"));
                        this.btnOk.Enabled = false; // user cannot successfully do anything with this dialog if network has no parts list
                    }
                    else
                    {
                        using (PartsList partsList = acTrans.GetObject(network.PartsListId, OpenMode.ForRead) as PartsList)
                        {
                            if (partsList == null)
                            {
                                CvxUtilities.ShowMessageBoxGeneric(MessageBoxButtons.OK, MessageBoxIcon.Hand, Localizer.GetString("ERR_MissingOrInvalidPartsList"));
                                this.btnOk.Enabled = false;
                                return;
                            }
                            for (int i = 0; i < partsList.PartFamilyCount; i++)
                            {
                                using (PartFamily family = acTrans.GetObject(partsList[i], OpenMode.ForRead) as PartFamily)
                                {
                                    // For example, when domainType is Pipe, structure families are
                                    // skipped and get no node.
                                    if (family.Domain != this.domainType)
                                    {
                                        continue;
                                    }

                                    TreeNode parentNode = new TreeNode(family.Name);
                                    parentNode.SelectedImageIndex = parentNode.ImageIndex = imageIndex;
                                    parentNode.Expand();
                                    for (int j = 0; j < family.PartSizeCount; j++)
                                    {
                                        using (PartSize size = acTrans.GetObject(family[j], OpenMode.ForRead) as PartSize)
                                        {
                                            TreeNode childNode = new TreeNode(size.Name);
                                            // Only size nodes get a Tag, holding the family id as
                                            // the key and the size id as the value, which
                                            // btnOk_Click reads back.
                                            childNode.Tag = new KeyValuePair<ObjectId, ObjectId>(family.ObjectId, size.ObjectId);
                                            childNode.SelectedImageIndex = childNode.ImageIndex = imageIndex;
                                            parentNode.Nodes.Add(childNode);
                                        }
                                    }
                                    // A family is added even when it has no sizes, and then shows
                                    // as a node with no children.
                                    this.treeView1.Nodes.Add(parentNode);
                                }
                            }
                        }
                    }
                }
            }
        }

        private static void showInvalidPartsListMessage()
        {
            CvxUtilities.ShowMessageBoxGeneric(MessageBoxButtons.OK, MessageBoxIcon.Hand, Localizer.GetString("ERR_PartsListHasInvalidContent"));
        }

        /// <summary>
        /// The OK button's DialogResult is applied before this handler runs, so setting None here
        /// keeps the dialog open after a bad selection.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            if (this.treeView1.SelectedNode == null)
            {
                CvxUtilities.ShowMessageBoxGeneric(MessageBoxButtons.OK, MessageBoxIcon.Hand, Localizer.GetString("ERR_SelectValidPartSize"));
                this.DialogResult = DialogResult.None;
                return;
            }
            // Family nodes have no Tag, so choosing a family instead of one of its sizes ends up
            // here.
            if (this.treeView1.SelectedNode.Tag == null)
            {
                CvxUtilities.ShowMessageBoxGeneric(MessageBoxButtons.OK, MessageBoxIcon.Hand, Localizer.GetString("ERR_SelectValidPartSize"));
                this.DialogResult = DialogResult.None;
                return;
            }

            // The Load code gives a Tag only to size nodes, and always as this pair type.
            KeyValuePair<ObjectId, ObjectId> pair = (KeyValuePair<ObjectId, ObjectId>)this.treeView1.SelectedNode.Tag;
            this.familyId = pair.Key;
            this.sizeId = pair.Value;
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns imageList_16, so the image list is released here as well.
            if (disposing && (this.components != null))
            { 
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton and CancelButton map Enter to OK and Esc to Cancel, and the button captions
        /// set here are replaced by localizeUI during Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditPartFamilyAndSize));
            this.imageList_16 = new ImageList(this.components);
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.treeView1 = new TreeView();
            base.SuspendLayout();
            this.imageList_16.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList_16.ImageSize = new Size(16, 16);
            this.imageList_16.TransparentColor = Color.Transparent;
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0x19d, 0x133);
            this.btnCancel.Margin = new Padding(2, 2, 2, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 0x17);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(0x149, 0x133);
            this.btnOk.Margin = new Padding(2, 2, 2, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(80, 0x17);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.treeView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList_16;
            this.treeView1.Location = new Point(12, 12);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new Size(480, 290);
            this.treeView1.TabIndex = 0;
            base.AcceptButton = this.btnOk;
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(0x1f8, 0x155);
            base.Controls.Add(this.treeView1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Margin = new Padding(2, 2, 2, 2);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.MinimumSize = new Size(260, 220);
            base.Name = "EditPartFamilyAndSize";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Load += new EventHandler(this.editPartFamilyAndSize_Load);
            base.ResumeLayout(false);
        }

    }

}
