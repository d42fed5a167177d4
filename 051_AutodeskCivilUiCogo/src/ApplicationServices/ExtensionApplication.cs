/*
 * Hooks this add-in into AutoCAD's load cycle. When AutoCAD loads the extension, Initialize
 * subscribes static BalanceViewModelMgr handlers to the document manager's activation,
 * deactivation and destruction events. This lets that manager react as drawings are switched or
 * closed. Terminate is empty.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.UiCogo.ViewModel;
using System.Windows;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil.UiCogo.ApplicationServices
{
    public class ExtensionApplication : IExtensionApplication
    {
        #region IExtensionApplication Members

        public void Initialize()
        {
            // The handlers are static methods, so no manager instance has to exist before the
            // events fire.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.DocumentActivated += new DocumentCollectionEventHandler(BalanceViewModelMgr.DocumentManager_DocumentActivated);
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.DocumentToBeDestroyed += new DocumentCollectionEventHandler(BalanceViewModelMgr.DocumentManager_DocumentToBeDestroyed);
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.DocumentToBeDeactivated += new DocumentCollectionEventHandler(BalanceViewModelMgr.DocumentManager_DocumentToBeDeactivated);
        }

        /// <summary>
        /// Nothing runs on unload, and the event subscriptions are not removed here.
        /// </summary>
        public void Terminate()
        {
        }
        #endregion
    }
}
