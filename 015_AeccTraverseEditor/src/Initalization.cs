/*
 * AutoCAD calls Initialize when it loads this extension. The method runs
 * Utilities.SetLocalizedStrings, then attaches TraverseDocsMgr handlers to document activation,
 * pre-deactivation and pre-destruction.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Windows;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace AeccTraverseEditor
{
    public class Initalization: IExtensionApplication
    {

        public void Initialize()
        {
            Utilities.SetLocalizedStrings();
            // The handlers are attached once at load, so they apply to every document that is
            // opened later.
            Application.DocumentManager.DocumentActivated += TraverseDocsMgr.DocumentManager_DocumentActivated;
            Application.DocumentManager.DocumentToBeDeactivated += TraverseDocsMgr.DocumentManager_DocumentToBeDeactivated;
            Application.DocumentManager.DocumentToBeDestroyed += TraverseDocsMgr.DocumentManager_DocumentToBeDestroyed;
        }
        void Application_SystemVariableChanged(object sender, Autodesk.AutoCAD.ApplicationServices.SystemVariableChangedEventArgs e)
        {
        }

        public void Terminate()
        {

        }
    }
}
