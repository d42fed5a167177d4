/*
 * Drives the switch-table plug-in's EditTable dialog and its XData helper inside a running host.
 * The dialog tests point the static Functions.tt_catalog at a fresh temp XML file and show the
 * dialog modally. From its Shown handler they reach the private list boxes, buttons and text
 * fields by reflection and click them as a user would. Message boxes the dialog raises are closed
 * from an Application.Idle handler and counted. The last test adds a line to model space and calls
 * the internal XData type's static methods by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using c3d_switchtable;
using Xunit;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests
{
    public class C3dSwitchTableTests
    {
        /// <summary>
        /// Reads a private instance field by name. With a wrong name GetField returns null and the
        /// cast call throws, so a renamed control fails the test at once.
        /// </summary>
        static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>Shows the dialog modally and runs the steps once it is on screen.</summary>
        static void RunDialog(EditTable dialog, Action<EditTable> steps)
        {
            // The steps run from Shown because ShowDialog blocks until the dialog closes. The
            // finally closes the dialog if the steps left it open, so ShowDialog returns even when
            // the steps did not close it themselves.
            dialog.Shown += (s, e) =>
            {
                try { steps(dialog); }
                finally { if (dialog.Visible) dialog.Close(); }
            };
            dialog.ShowDialog();
        }

        [Fact]
        public void DialogSavesALayoutToTheCatalogAndReloadsIt()
        {
            Functions.tt_catalog = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            DialogResult result = DialogResult.None;
            RunDialog(new EditTable(), d =>
            {
                var all = Field<ListBox>(d, "listBoxAll");
                var sel = Field<ListBox>(d, "listBoxSel");
                // The dialog starts with 19 attributes to choose from. Items 1 and 3 move to the
                // selected list together, then the second selected entry is moved up. The entry
                // that ends up first is the one renamed, as the file check below shows with Attr0
                // carrying "Km".
                Assert.Equal(19, all.Items.Count);
                all.SetSelected(3, true);
                all.SetSelected(1, true);
                Field<Button>(d, "btnMoveRight").PerformClick();
                sel.SelectedIndex = 1;
                Field<Button>(d, "btnMoveUp").PerformClick();
                Field<TextBox>(d, "textBox1").Text = "Km";
                Field<Button>(d, "btnRename").PerformClick();
                // The combo box text names the layout element that Save writes under the catalog's
                // root.
                Field<ComboBox>(d, "comboBoxList").Text = "Layout1";
                Field<Button>(d, "btnSave").PerformClick();
                Field<Button>(d, "btnOK").PerformClick();
                result = d.DialogResult;
            });
            Assert.Equal(DialogResult.OK, result);

            var doc = new XmlDocument();
            doc.Load(Functions.tt_catalog);
            // Attributes are stored as Attr0 and Attr1 in the selected list's order, each with its
            // real name and a proxyName. An entry that was never renamed keeps its name as its
            // proxyName.
            var attrs = doc.DocumentElement.SelectSingleNode("Layout1").ChildNodes.Cast<XmlElement>().ToList();
            Assert.Equal(new[] { "Attr0", "Attr1" }, attrs.Select(a => a.Name));
            Assert.Equal("Km", attrs[0].GetAttribute("proxyName"));
            Assert.Equal(attrs[1].GetAttribute("name"), attrs[1].GetAttribute("proxyName"));

            // Setting m_cSelXMLNode before showing the dialog loads that layout. The list shows
            // proxy names, while attrList keeps the real attribute names.
            var reopened = new EditTable { m_cSelXMLNode = "Layout1" };
            string[] shown = null;
            RunDialog(reopened, d => shown = Field<ListBox>(d, "listBoxSel").Items.Cast<object>().Select(o => o.ToString()).ToArray());
            Assert.Equal(new[] { "Km", attrs[1].GetAttribute("name") }, shown);
            Assert.Equal(attrs[0].GetAttribute("name"), reopened.attrList.First.Value.name);
        }

        /// <summary>Runs the action, closing each message box it shows on this thread; returns how many.</summary>
        static int ClosingMessages(Form dialog, Action action)
        {
            // Application.Idle fires when a message loop runs out of messages, including the loop
            // of a shown message box. That is how the handler gets to see each box.
            int count = 0;
            int thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
            EventHandler idle = (s, e) =>
            {
                // Only acts on the test's own thread, where the dialog and its message boxes live.
                if (System.Threading.Thread.CurrentThread.ManagedThreadId != thread)
                    return;
                // A message box is any other visible modal form. Closing it lets the click inside
                // the action return, and each close adds one to the count.
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != dialog && f.Visible && f.Modal);
                if (box != null)
                {
                    count++;
                    box.Close();
                }
            };
            Application.Idle += idle;
            try { action(); }
            finally { Application.Idle -= idle; }
            return count;
        }

        [Fact]
        public void UnreadableCatalogIsKeptAndNameThatIsNoElementIsRefused()
        {
            // A catalog with a layout that fails to read (a bare "&" in a heading) is reported on
            // Save and left as it is, not replaced by an empty one.
            Functions.tt_catalog = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            // The exact text is written so that the check after Save can compare the whole file
            // with it.
            string text = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Root><Layout1><Attr0 name=\"A\" proxyName=\"R&D\" /></Layout1></Root>";
            File.WriteAllText(Functions.tt_catalog, text);
            int messages = 0;
            RunDialog(new EditTable(), d =>
            {
                Field<ComboBox>(d, "comboBoxList").Text = "Layout2";
                // Save must show exactly one message box and leave the file text unchanged.
                messages = ClosingMessages(d, () => Field<Button>(d, "btnSave").PerformClick());
            });
            Assert.Equal(1, messages);
            Assert.Equal(text, File.ReadAllText(Functions.tt_catalog));

            // OK with a name that is no element name ("Layout 1") tells so instead of failing.
            Functions.tt_catalog = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            text = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Root><Layout1 /></Root>";
            File.WriteAllText(Functions.tt_catalog, text);
            RunDialog(new EditTable(), d =>
            {
                // The space makes this name invalid as an XML element name.
                Field<ComboBox>(d, "comboBoxList").Text = "Layout 1";
                messages = ClosingMessages(d, () => Field<Button>(d, "btnOK").PerformClick());
            });
            Assert.Equal(1, messages);
            Assert.Equal(text, File.ReadAllText(Functions.tt_catalog));
        }

        [Fact]
        public void XDataAndXrecordRoundTripOnAnEntity()
        {
            // Uses the open drawing, or adds a new one when none is open.
            var doc = CoreApp.DocumentManager.MdiActiveDocument ?? CoreApp.DocumentManager.Add(null);
            ObjectId id;
            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(doc.Database), OpenMode.ForWrite);
                var line = new Line(new Point3d(0, 0, 0), new Point3d(10, 0, 0));
                id = space.AppendEntity(line);
                tr.AddNewlyCreatedDBObject(line, true);
                tr.Commit();
            }
            // XData is found by its type name, and its static methods are invoked through
            // reflection with null as the target.
            var xdata = typeof(EditTable).Assembly.GetType("c3d_switchtable.XData");
            var set = xdata.GetMethod("SetData");
            var get = xdata.GetMethod("GetData", new[] { typeof(string), typeof(ObjectId), typeof(short) });

            // SetData returns 1 here. Reading back needs both the same application name and the
            // same type code; if either differs, the result is null.
            Assert.Equal(1, set.Invoke(null, new object[] { id, "SWTBL", (short)7, (short)1070 }));
            Assert.Equal((short)7, get.Invoke(null, new object[] { "SWTBL", id, (short)1070 }));
            Assert.Null(get.Invoke(null, new object[] { "SWTBL", id, (short)1000 }));
            Assert.Null(get.Invoke(null, new object[] { "OTHER", id, (short)1070 }));

            // Writing the same key twice keeps the last value, 13.
            Assert.True((bool)xdata.GetMethod("SetXrecord").Invoke(null, new object[] { "SWTBL_DICT", "Rows", 12 }));
            Assert.True((bool)xdata.GetMethod("SetXrecord").Invoke(null, new object[] { "SWTBL_DICT", "Rows", 13 }));
            // Invoke copies the out or ref value back into the argument array, so the value read
            // lands in args[2].
            var args = new object[] { "SWTBL_DICT", "Rows", 0 };
            Assert.True((bool)xdata.GetMethod("GetXrecord").Invoke(null, args));
            Assert.Equal(13, args[2]);
            // A key that was never written returns false.
            Assert.False((bool)xdata.GetMethod("GetXrecord").Invoke(null, new object[] { "SWTBL_DICT", "Cols", 0 }));
        }
    }
}
