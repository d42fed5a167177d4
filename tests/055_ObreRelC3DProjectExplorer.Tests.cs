using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Xunit;
using WinApp = System.Windows.Forms.Application;

namespace Tests
{
    /// <summary>
    /// The project explorer from the start, on a drawing made through the civil layer: alignment
    /// "CL" (0,0)-(100,0) with layout profile "FG" and TIN surface "EG".
    /// </summary>
    [Collection("055 explorer")]
    public class ProjectExplorer055Tests
    {
        private const string FormName = "AeccC3dProjectExplorerForm";

        private static string MakeDrawing()
        {
            var db = new Database(true, true);
            var civil = CivilDocument.GetCivilDocument(db);
            ObjectId cl = Alignment.Create(civil, "CL", ObjectId.Null, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            Profile.CreateByLayout("FG", civil, cl, ObjectId.Null, ObjectId.Null, ObjectId.Null);
            ObjectId eg = TinSurface.Create(db, "EG");
            using (var tr = db.TransactionManager.StartTransaction())
            {
                ((Alignment)tr.GetObject(cl, OpenMode.ForWrite)).Entities.AddFixedLine(new Point3d(0, 0, 0), new Point3d(100, 0, 0));
                var surface = (TinSurface)tr.GetObject(eg, OpenMode.ForWrite);
                surface.AddTriangle(new Point3d(0, 0, 1), new Point3d(40, 0, 2), new Point3d(40, 40, 3));
                tr.Commit();
            }
            string path = Path.Combine(Path.GetTempPath(), "pe055_" + Guid.NewGuid().ToString("N") + ".dwg");
            db.SaveAs(path, DwgVersion.Current);
            return path;
        }

        private static Form Explorer() => WinApp.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == FormName);

        private static string Run(string drawing, string lines)
        {
            var output = new StringWriter();
            Host.Program.Run(new[] { drawing, "--parts", "ObreRel.C3D.ProjectExplorer" }, new StringReader(lines), output);
            return output.ToString();
        }

        [Fact]
        public void ProjectExplorerOpensTheWindowAndCloseCommandClosesIt()
        {
            string output = Run(MakeDrawing(), "ProjectExplorer\n");
            try
            {
                Form form = Explorer();
                Assert.True(form != null && form.Visible, output);
                Assert.DoesNotContain("Error in command", output);
                // The alignment tab lists the drawing's alignment (the tabs fill when the host
                // goes quiet after the command).
                var tabs = (TabControl)form.Controls.Find("tCtrlExplorerForm", true).Single();
                tabs.SelectedTab = (TabPage)form.Controls.Find("tPageAlignments", true).Single();
                WinApp.DoEvents();
                var alignments = (ListView)form.Controls.Find("lvAlignments", true).Single();
                Assert.Contains(alignments.Items.Cast<ListViewItem>(), item => item.Text == "CL");
            }
            finally
            {
                Run(null, "AeccCloseProjectExplorer\n");
            }
            Assert.Null(Explorer());
        }

        [Fact]
        public void OpenInProjectExplorerReusesTheOneWindow()
        {
            string drawing = MakeDrawing();
            string output = Run(drawing, "ProjectExplorer\nAeccOpenInProjectExplorer\n");
            try
            {
                Assert.DoesNotContain("Error in command", output);
                Assert.Single(WinApp.OpenForms.Cast<Form>(), f => f.Name == FormName);
            }
            finally
            {
                Run(null, "AeccCloseProjectExplorer\n");
            }
        }

        [Fact]
        public void RunProjectExplorerActionsWithNoSavedSetsEndsCleanly()
        {
            string output = Run(MakeDrawing(), "AeccRunProjectExplorerActions\n\n");
            Assert.DoesNotContain("Error in command", output);
            Assert.Null(Explorer());
        }
    }
}
