/*
 * Opens the traverse adjustment window as one modeless instance kept in a static field. It can
 * also open the window with a traverse file path passed in through a temporary text file in the
 * roaming application data folder. That file is read and then deleted.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Windows;


namespace Autodesk.Civil.UiCogo {
  public class TraverseAdjustmentCommands {
    public static View.BalanceWindow TraverseAdjustmentWindow;

    [CommandMethod("TraverseAdjustment")]
    public static void TraverseAdjustment () {
      // While the field is set, a further call does nothing and the window is not shown again.
      if (TraverseAdjustmentWindow == null) {
        TraverseAdjustmentWindow = new View.BalanceWindow();

        Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowModelessWindow(TraverseAdjustmentWindow);
        TraverseAdjustmentWindow.WindowState = System.Windows.WindowState.Normal;
        TraverseAdjustmentWindow.Activate();
        // Setting Topmost on and then off brings the window to the front without keeping it pinned
        // above other windows.
        TraverseAdjustmentWindow.Topmost = true;
        TraverseAdjustmentWindow.Topmost = false;
        TraverseAdjustmentWindow.Focus();

        ViewModel.BalanceViewModelMgr.SetActivatedDocument(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.CurrentDocument);
        TraverseAdjustmentWindow.ForceUpdateUI();
      }
    }

    public static void AeccTraverseAdjustmentWithTraverseFile () {
      var folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
      var pathSelfDefinedUOM = folderPath + @"\tmp_traverseFileLocation.txt";

      if (!System.IO.File.Exists(pathSelfDefinedUOM))
        return;

      string strLocation = string.Empty;

      using (System.IO.StreamReader sr = new System.IO.StreamReader(pathSelfDefinedUOM)) {
        while (!sr.EndOfStream) {
          // Lines are joined with no separator, so a path split over several lines becomes one
          // string again.
          strLocation += sr.ReadLine();
        }
      }

      System.IO.File.Delete(pathSelfDefinedUOM);

      TraverseAdjustment();

      TraverseAdjustmentWindow.UpdateUIWithFileNameChange(strLocation);
    }
  }
}
