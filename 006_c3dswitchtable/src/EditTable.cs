/*
 * Edits named tables of attribute pairs that are stored as child elements of the root element in
 * the XML catalog at Functions.tt_catalog. The left list holds fixed localized attribute labels,
 * and moving them right appends Pair entries to attrList. attrList is the only model behind the
 * right list, and RefreshList rebuilds that list from it after every change. Picking a table in
 * the combo box reloads attrList from the catalog element of that name. Save and OK write attrList
 * back as an element named by the combo text, and Delete removes that element from the file.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;

namespace c3d_switchtable
{
    // class to store attr name, new name and data in linked list
    public class Pair
    {
        private string _name = "";
        private string _newName = "";
        private string _data = "";
        /// <summary>
        /// Arguments come in the order name, newName, comment, and comment is stored in _data
        /// behind Comment. The save methods below write only name and newName to the catalog.
        /// </summary>
        public Pair(string name, string newName, string comment) { _newName = newName; _name = name; _data = comment; }
        public String name { get { return _name; } set { _name = value; } }
        public String newName { get { return _newName; } set { _newName = value; } }
        public String Comment { get { return _data; } set { _data = value; } }
    }

    /// <summary>
    /// The dialog's state lives in attrList, and the list boxes are views of it. Each edit changes
    /// attrList first and then calls RefreshList.
    /// </summary>
    public class EditTable : Form
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private ListBox listBoxSel;
        private ListBox listBoxAll;
        private Button btnRename;
        private Button btnSave;
        private ComboBox comboBoxList;
        private Button btnMoveDn;
        private Button btnMoveLeft;
        private Button btnMoveUp;
        private Button btnMoveRight;
        private Button btnOK;
        private Button button6;
        private TextBox textBox1;
        private Button btnDel;
        /// <summary>
        /// Order here is both display order and save order, written as Attr0, Attr1 and so on. name
        /// keeps the original label, while newName is the shown and editable text. Right-side
        /// actions look pairs up by newName, so if two pairs share a newName, the first one is
        /// acted on.
        /// </summary>
        public LinkedList<Pair> attrList = new LinkedList<Pair>();
        /// <summary>
        /// If this is set before the form loads, it picks the table to preselect. btnOK sets it to
        /// the table name after a successful save, so the caller can read which table was written.
        /// </summary>
        public String m_cSelXMLNode = "";

        public EditTable() => InitializeComponent();
        void EditTable_Load(object sender, EventArgs e)
        {
            // Captions come from the message table at load and replace the texts set in
            // InitializeComponent.
            Text = ArxSupport.getMsg(22, 52110);
            groupBox1.Text = ArxSupport.getMsg(22, 52111);
            btnSave.Text = ArxSupport.getMsg(22, 52150);
            btnRename.Text = ArxSupport.getMsg(22, 52151);
            btnOK.Text = ArxSupport.getMsg(22, 52159);
            button6.Text = ArxSupport.getMsg(22, 52160);

            // btnMoveRight copies these texts verbatim into both name and newName, so the
            // localized labels become the name attributes saved in the catalog.
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52120));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52121));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52122));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52123));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52124));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52125));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52126));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52127));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52128));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52129));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52130));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52131));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52132));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52133));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52137));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52134));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52138));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52139));
            listBoxAll.Items.Add(ArxSupport.getMsg(22, 52140));

            // Setting SelectedIndex below raises comboBoxList_SelectedIndexChanged, which fills
            // attrList from the catalog. If the name is not found, nothing is selected and
            // attrList stays empty.
            Functions.RefreshTableList(comboBoxList);
            if (m_cSelXMLNode.Length > 0)
            {
                int nSel = comboBoxList.FindStringExact(m_cSelXMLNode);
                if (nSel > -1) comboBoxList.SelectedIndex = nSel;
            }
            RefreshList();

        }

        private void btnMoveRight_Click(object sender, EventArgs e)
        {
            // listBoxAll allows multi-selection, so several labels can be appended in one click,
            // in the list's order.
            foreach (var item in listBoxAll.SelectedItems)
            {
                bool bExists = false;
                LinkedListNode<Pair> n = attrList.First;
                while (n != null)
                {
                    // Duplicates are checked against the original name, not newName, so a label
                    // that is already present is not added again even after it was renamed.
                    if (n.Value.name == item.ToString())
                    {
                        bExists = true;
                        break;
                    }
                    n = n.Next;
                }
                if (!bExists)
                {
                    Pair p = new Pair("", "", "");
                    p.name = item.ToString();
                    p.newName = item.ToString();
                    p.Comment = "";
                    attrList.AddLast(p);
                }
            }
            RefreshList();
        }

        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            // listBoxSel uses single selection, so the loop below removes at most one pair, the
            // first one whose newName matches.
            int nSel = listBoxSel.SelectedIndex;
            foreach (var item in listBoxSel.SelectedItems)
            {

                LinkedListNode<Pair> n = attrList.First;
                while (n != null)
                {
                    if (n.Value.newName == item.ToString()) break;
                    n = n.Next;
                }
                if (n != null) attrList.Remove(n);
            }
            RefreshList();
            // RefreshList clears the selection, so it is restored here. When the last row was
            // removed, the index steps back one: with 3 rows and index 2 removed, the count is 2
            // and the index becomes 1. Emptying the list gives -1, which means no selection.
            if (nSel == listBoxSel.Items.Count)
            {
                nSel--;
                listBoxSel.SelectedIndex = nSel;
            }
            else listBoxSel.SelectedIndex = nSel;
        }
        private void RefreshList()
        {
            // Clearing drops the selection, so each caller that needs one sets SelectedIndex again
            // afterwards.
            LinkedListNode<Pair> n1 = attrList.First;

            listBoxSel.Items.Clear();
            while (n1 != null)
            {
                listBoxSel.Items.Add(n1.Value.newName);
                n1 = n1.Next;
            }
        }
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            int nSel = listBoxSel.SelectedIndex;
            LinkedListNode<Pair> nNodePrev = null;
            LinkedListNode<Pair> n = attrList.First;
            // The nSel >= 0 check keeps SelectedItem from being dereferenced when nothing is
            // selected.
            while (n != null && nSel >= 0)
            {
                if (n.Value.newName == listBoxSel.SelectedItem.ToString())
                {
                    if (n.Previous != null) nNodePrev = n.Previous;
                    break;
                }
                n = n.Next;
            }
            // Removing the node and reinserting it before its predecessor swaps the two. For
            // example, [A,B,C] with B at index 1 becomes [B,A,C] with index 0. At the top,
            // nNodePrev stays null, so the list and the index are unchanged.
            if (nNodePrev != null)
            {
                attrList.Remove(n);
                attrList.AddBefore(nNodePrev, n);
                nSel--;
            }
            RefreshList();
            listBoxSel.SelectedIndex = nSel;
        }
        private void btnMoveDn_Click(object sender, EventArgs e)
        {
            int nSel = listBoxSel.SelectedIndex;
            LinkedListNode<Pair> nNodeNext = null;
            LinkedListNode<Pair> n = attrList.First;
            while (n != null && nSel >= 0)
            {
                if (n.Value.newName == listBoxSel.SelectedItem.ToString())
                {
                    if (n.Next != null) nNodeNext = n.Next;
                    break;
                }
                n = n.Next;
            }
            // This mirrors the move-up step: [A,B,C] with B at index 1 becomes [A,C,B] with index
            // 2. The last row stays in place.
            if (nNodeNext != null)
            {
                attrList.Remove(n);
                attrList.AddAfter(nNodeNext, n);
                nSel++;
            }
            RefreshList();
            listBoxSel.SelectedIndex = nSel;
        }

        private void listBoxSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected text is copied into textBox1 so btnRename starts from the current
            // newName.
            if (listBoxSel.SelectedItem != null) textBox1.Text = listBoxSel.SelectedItem.ToString();
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            LinkedListNode<Pair> n = attrList.First;
            while (n != null)
            {
                if (listBoxSel.SelectedIndex != -1 && n.Value.newName == listBoxSel.SelectedItem.ToString())
                {
                    break;
                }
                n = n.Next;
            }
            // Only newName changes, and name keeps the original label. Empty text is ignored.
            if (textBox1.Text != "" && n != null) n.Value.newName = textBox1.Text;
            RefreshList();
        }
        private void comboBoxList_SelectedIndexChanged(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(Functions.tt_catalog);
                // The combo text is used as an XPath expression relative to the root element. An
                // expression that cannot be evaluated throws and is reported by the generic catch.
                XmlNode n = doc.DocumentElement.SelectSingleNode(comboBoxList.Text);
                attrList.Clear();
                // Child element names are ignored here, and only their order and attributes count.
                // A child without a name or proxyName attribute throws and ends the load at the
                // generic catch.
                for (int i = 0; i < n.ChildNodes.Count; i++)
                {
                    var nameAttribute = n.ChildNodes[i].Attributes["name"];
                    string name = nameAttribute.Value;
                    var newNameAttribute = n.ChildNodes[i].Attributes["proxyName"];
                    string proxy_name = newNameAttribute.Value;
                    Pair p = new Pair(name, proxy_name, "");
                    attrList.AddLast(p);
                }
                RefreshList();
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show(ArxSupport.getMsg(22, 52158));
            }
            catch (Exception)
            {
                MessageBox.Show(ArxSupport.getMsg(22, 52117) + Functions.tt_catalog);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // The table named "Standard" cannot be deleted, and the method returns without any
            // message.
            if (comboBoxList.Text == "Standard") return;
            XmlDocument doc = new XmlDocument();
            bool bDeleted = false;
            // The outer catch covers a catalog that cannot be loaded. The inner catches cover
            // finding, removing and saving the table.
            try
            {
                doc.Load(Functions.tt_catalog);
                try
                {
                    XmlNode n = doc.DocumentElement.SelectSingleNode(comboBoxList.Text);
                    doc.DocumentElement.RemoveChild(n);
                    comboBoxList.Text = "";
                    // bDeleted is set before the save, so the 52155 message after the try appears
                    // only when the UnauthorizedAccessException branch runs before this line.
                    bDeleted = true;
                    doc.Save(Functions.tt_catalog);
                }
                catch (UnauthorizedAccessException)
                {
                    MessageBox.Show(ArxSupport.getMsg(22, 52158));
                }
                catch (Exception)
                {
                    MessageBox.Show(ArxSupport.getMsg(22, 52117) + Functions.tt_catalog);
                    return;
                }
            }
            catch
            {
                MessageBox.Show(ArxSupport.getMsg(22, 52116) + Functions.tt_catalog);
                return;
            }
            if (!bDeleted) MessageBox.Show(ArxSupport.getMsg(22, 52155));
            // The combo is refilled from the catalog afterwards so the deleted name no longer
            // shows.
            Functions.RefreshTableList(comboBoxList);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            bool bException = false;
            bool bLoaded = false;
            try
            {
                doc.Load(Functions.tt_catalog);
                bLoaded = true;
            }
            catch
            {
                // An existing file that fails to load is left untouched. A new catalog with an XML
                // declaration and an empty Root element is created only when the file is missing.
                if (System.IO.File.Exists(Functions.tt_catalog))
                {
                    MessageBox.Show(ArxSupport.getMsg(22, 52116) + Functions.tt_catalog);
                    return;
                }
                XmlDeclaration xmldecl;
                xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                XmlElement root = doc.CreateElement("Root");
                doc.InsertBefore(xmldecl, doc.DocumentElement);
                doc.AppendChild(root);
                doc.Save(Functions.tt_catalog);
            }
            if (bLoaded)
            {
                try
                {
                    XmlNode xn = doc.DocumentElement.SelectSingleNode(comboBoxList.Text);
                    if (xn != null)
                    {
                        // bException is raised while the prompt is shown and the old element is
                        // removed, so a failure in these steps blocks the write. When they
                        // succeed, the old table is replaced, and the new element goes to the end
                        // of the root.
                        bException = true;
                        MessageBox.Show(ArxSupport.getMsg(22, 52156));
                        doc.DocumentElement.RemoveChild(xn);
                        bException = false;
                    }
                }
                catch
                {
                    MessageBox.Show(ArxSupport.getMsg(22, 52157));
                    bException = true;
                }
            }
            else
            {
                try
                {
                    // A fresh catalog has no tables, so this only checks that the combo text can
                    // be evaluated as an XPath expression before it is used as an element name.
                    XmlNode xn = doc.DocumentElement.SelectSingleNode(comboBoxList.Text);
                }
                catch
                {
                    MessageBox.Show(ArxSupport.getMsg(22, 52157));
                    bException = true;
                }
            }
            if (!bException)
            {
                string xml_node_name = comboBoxList.Text;
                XmlElement new_node = doc.CreateElement(xml_node_name);
                LinkedListNode<Pair> node = attrList.First;
                int i = 0;
                while (node != null)
                {
                    // Children are numbered from zero, so three pairs produce Attr0, Attr1 and
                    // Attr2, each with name and proxyName attributes.
                    XmlElement el = doc.CreateElement("Attr" + i.ToString());
                    el.SetAttribute("name", node.Value.name);
                    el.SetAttribute("proxyName", node.Value.newName);
                    new_node.AppendChild(el);
                    node = node.Next;
                    i++;
                }
                doc.DocumentElement.AppendChild(new_node);
                try
                {
                    doc.Save(Functions.tt_catalog);
                }
                catch (UnauthorizedAccessException)
                {
                    MessageBox.Show(ArxSupport.getMsg(22, 52158));
                }
                catch 
                {
                }
                Functions.RefreshTableList(comboBoxList);
                // Reselecting the saved name can raise comboBoxList_SelectedIndexChanged, which
                // reloads attrList from the file just written. FindStringExact returns -1 if the
                // name is absent, which clears the selection.
                comboBoxList.SelectedIndex = comboBoxList.FindStringExact(xml_node_name);
            }
        }

        /// <summary>
        /// btnOK carries DialogResult.OK, so the dialog closes after this handler in every case,
        /// including when nothing was written.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {            
            XmlDocument doc = new XmlDocument();
            bool bLoaded = false;
            try
            {
                doc.Load(Functions.tt_catalog);
                bLoaded = true;
            }
            catch
            {
            }
            // A catalog that fails to load or an empty or whitespace name skips the write without
            // any message. Unlike btnSave, this method never creates a missing catalog file.
            if (bLoaded && !string.IsNullOrWhiteSpace(comboBoxList.Text))
            {
                XmlNode xn;
                try
                {
                    xn = doc.DocumentElement.SelectSingleNode(comboBoxList.Text);
                }
                catch
                {
                    MessageBox.Show(ArxSupport.getMsg(22, 52157));
                    return;
                }
                // An existing table is replaced without the prompt that btnSave shows.
                if (xn != null)
                {
                    doc.DocumentElement.RemoveChild(xn);
                }
                string xml_node_name = comboBoxList.Text;
                XmlElement new_node = doc.CreateElement(xml_node_name);
                LinkedListNode<Pair> node = attrList.First;
                int i = 0;
                while (node != null)
                {
                    XmlElement el = doc.CreateElement("Attr" + i.ToString());
                    el.SetAttribute("name", node.Value.name);
                    el.SetAttribute("proxyName", node.Value.newName);
                    new_node.AppendChild(el);
                    node = node.Next;
                    i++;
                }
                doc.DocumentElement.AppendChild(new_node);
                try
                {
                    doc.Save(Functions.tt_catalog);
                    m_cSelXMLNode = xml_node_name;
                }
                catch (UnauthorizedAccessException)
                {
                    MessageBox.Show(ArxSupport.getMsg(22, 52158));
                }

            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, and the base class then releases
            // the form's controls.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires their events. listBoxAll allows extended
        /// multi-selection, while listBoxSel keeps single selection. btnOK and button6 close the
        /// dialog with DialogResult OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditTable));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.comboBoxList = new System.Windows.Forms.ComboBox();
            this.btnMoveDn = new System.Windows.Forms.Button();
            this.btnMoveLeft = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveRight = new System.Windows.Forms.Button();
            this.listBoxSel = new System.Windows.Forms.ListBox();
            this.listBoxAll = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDel);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.btnRename);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.comboBoxList);
            this.groupBox1.Controls.Add(this.btnMoveDn);
            this.groupBox1.Controls.Add(this.btnMoveLeft);
            this.groupBox1.Controls.Add(this.btnMoveUp);
            this.groupBox1.Controls.Add(this.btnMoveRight);
            this.groupBox1.Controls.Add(this.listBoxSel);
            this.groupBox1.Controls.Add(this.listBoxAll);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(544, 376);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tabela kretnic";
            // 
            // btnDel
            // 
            this.btnDel.Image = global::c3d_switchtable.Properties.Resources.ALTAVAN_erase;
            this.btnDel.Location = new System.Drawing.Point(508, 13);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(30, 30);
            this.btnDel.TabIndex = 5;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(280, 344);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(136, 20);
            this.textBox1.TabIndex = 4;
            // 
            // btnRename
            // 
            this.btnRename.Location = new System.Drawing.Point(424, 343);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(80, 24);
            this.btnRename.TabIndex = 3;
            this.btnRename.Text = "Uporabi";
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(280, 44);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(224, 24);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Dodaj tabelo v seznam tabel";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // comboBoxList
            // 
            this.comboBoxList.FormattingEnabled = true;
            this.comboBoxList.Location = new System.Drawing.Point(280, 16);
            this.comboBoxList.Name = "comboBoxList";
            this.comboBoxList.Size = new System.Drawing.Size(224, 21);
            this.comboBoxList.TabIndex = 2;
            this.comboBoxList.SelectedIndexChanged += new System.EventHandler(this.comboBoxList_SelectedIndexChanged);
            // 
            // btnMoveDn
            // 
            this.btnMoveDn.Image = global::c3d_switchtable.Properties.Resources.generic_down_arrow;
            this.btnMoveDn.Location = new System.Drawing.Point(507, 203);
            this.btnMoveDn.Name = "btnMoveDn";
            this.btnMoveDn.Size = new System.Drawing.Size(30, 30);
            this.btnMoveDn.TabIndex = 1;
            this.btnMoveDn.UseVisualStyleBackColor = true;
            this.btnMoveDn.Click += new System.EventHandler(this.btnMoveDn_Click);
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.Image = global::c3d_switchtable.Properties.Resources.generic_previous_arrow;
            this.btnMoveLeft.Location = new System.Drawing.Point(245, 203);
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Size = new System.Drawing.Size(30, 30);
            this.btnMoveLeft.TabIndex = 1;
            this.btnMoveLeft.UseVisualStyleBackColor = true;
            this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeft_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Image = global::c3d_switchtable.Properties.Resources.generic_up_arrow;
            this.btnMoveUp.Location = new System.Drawing.Point(507, 165);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(30, 30);
            this.btnMoveUp.TabIndex = 1;
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.Image = global::c3d_switchtable.Properties.Resources.generic_next_arrow;
            this.btnMoveRight.Location = new System.Drawing.Point(245, 166);
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Size = new System.Drawing.Size(30, 30);
            this.btnMoveRight.TabIndex = 1;
            this.btnMoveRight.UseVisualStyleBackColor = true;
            this.btnMoveRight.Click += new System.EventHandler(this.btnMoveRight_Click);
            // 
            // listBoxSel
            // 
            this.listBoxSel.FormattingEnabled = true;
            this.listBoxSel.Location = new System.Drawing.Point(281, 72);
            this.listBoxSel.Name = "listBoxSel";
            this.listBoxSel.Size = new System.Drawing.Size(221, 264);
            this.listBoxSel.TabIndex = 0;
            this.listBoxSel.SelectedIndexChanged += new System.EventHandler(this.listBoxSel_SelectedIndexChanged);
            // 
            // listBoxAll
            // 
            this.listBoxAll.FormattingEnabled = true;
            this.listBoxAll.Location = new System.Drawing.Point(17, 72);
            this.listBoxAll.Name = "listBoxAll";
            this.listBoxAll.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxAll.Size = new System.Drawing.Size(222, 264);
            this.listBoxAll.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(385, 392);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // button6
            // 
            this.button6.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button6.Location = new System.Drawing.Point(471, 392);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(80, 24);
            this.button6.TabIndex = 1;
            this.button6.Text = "Cancel";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // EditTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(563, 421);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditTable";
            this.Text = "EditTable";
            this.Load += new System.EventHandler(this.EditTable_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
