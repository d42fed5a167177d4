/*
 * Keeps one BalanceViewModel per drawing Document in a static dictionary, so opening the traverse
 * adjustment window again on the same drawing reuses its state. The document manager handlers
 * clear a drawing's transient preview and drop its entry when the drawing is destroyed. On
 * activation they bind the open window to the activated drawing's view model, and when no window
 * is open they only clear that drawing's preview.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using AeccUiCogoNet= Autodesk.Civil.UiCogo;
using Autodesk.Civil.UiCogo.View;

namespace Autodesk.Civil.UiCogo.ViewModel
{
    public static class BalanceViewModelMgr
    {
        //singleton doument to BalanceViewModel
        private static Dictionary<Document, BalanceViewModel> MapDocToBalanceVm = new Dictionary<Document, BalanceViewModel>();

        /// <summary>
        /// Reuses the stored view model and points it at the given window, or else creates, stores
        /// and returns a new one.
        /// </summary>
        public static BalanceViewModel GetBalanceViewModel(this Document doc,BalanceWindow window)
        {
            if (MapDocToBalanceVm.ContainsKey(doc))
            {
                var bVM =MapDocToBalanceVm[doc];
                bVM.SetBalanceWindow(window);
                return bVM;
            }
            else
            {
                BalanceViewModel bVM = new BalanceViewModel(window);
                doc.AddBalanceViewModel(bVM);
                return bVM;
            }
        }

        public static void AddBalanceViewModel(this Document doc, BalanceViewModel balanceVm)
        {
            // Indexer assignment replaces any view model already stored for the document.
            MapDocToBalanceVm[doc] = balanceVm;
        }

        public static void RemoveBalanceViewModel(this Document doc)
        {
            if (MapDocToBalanceVm.ContainsKey(doc))
                MapDocToBalanceVm.Remove(doc);
        }

        public static void DocumentManager_DocumentToBeDestroyed(Object sender, DocumentCollectionEventArgs e)
        {
            if (e.Document != null)
            {
                if (MapDocToBalanceVm.ContainsKey(e.Document))
                {
                    BalanceViewModel bVM = MapDocToBalanceVm[e.Document];
                    // The preview is cleared while the entry still exists, because after removal
                    // nothing here can reach this view model.
                    bVM.adjustPreview.ClearPreview();
                }
            }

            e.Document.RemoveBalanceViewModel();
        }

        public static void DocumentManager_DocumentActivated(Object sender, DocumentCollectionEventArgs e)
        {
            SetActivatedDocument(e.Document);
        }

        public static void DocumentManager_DocumentToBeDeactivated(Object sender, DocumentCollectionEventArgs e)
        {
        }

        public static void SetActivatedDocument(Document curDoc)
            {
                if(AeccUiCogoNet.TraverseAdjustmentCommands.TraverseAdjustmentWindow==null)
                {
                    if(curDoc!=null && MapDocToBalanceVm.ContainsKey(curDoc))
                    {
                        MapDocToBalanceVm[curDoc].adjustPreview.ClearPreview();
                    }
                    return;
                }

                // An activation without a document closes the open window.
                if(curDoc==null)
                {
                    AeccUiCogoNet.TraverseAdjustmentCommands.TraverseAdjustmentWindow.Close();
                    return;
                }

                // Gets or creates the view model for the activated document, then rebinds the
                // window to it and rebuilds the grid from its data.
                BalanceViewModel balanceVm = GetBalanceViewModel(curDoc,AeccUiCogoNet.TraverseAdjustmentCommands.TraverseAdjustmentWindow);
                AeccUiCogoNet.TraverseAdjustmentCommands.TraverseAdjustmentWindow.SetDataContext(balanceVm);
                AeccUiCogoNet.TraverseAdjustmentCommands.TraverseAdjustmentWindow.RefreshDataGridAfterInputChanged();
            }

   }
}
