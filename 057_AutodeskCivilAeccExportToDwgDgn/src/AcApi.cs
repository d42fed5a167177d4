/*
 * Wraps the AutoCAD document manager for the export command: it finds an already open drawing by
 * path, opens a drawing, switches the current document, and saves or closes it. CurDoc and the
 * accessors built on it read the document manager on every access, so they follow whatever
 * SetCurDocument last activated. A drawing opened through OpenTheDrawingAndSetCurrent has its path
 * recorded in ExportViewModel.DocsShouldBeClosed. The open, save and close helpers log exceptions
 * through Utils.WriteExceptionLog instead of throwing them.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Interop;
using AcApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Autodesk.Civil.AeccExportToDwgDgn.Source;
using Autodesk.Civil.AeccExportToDwgDgn.ViewModel;

namespace Autodesk.Civil.AeccExportToDwgDgn
{
    public sealed class AcApi
    {
        static AcApi()
        {
        }

        /// <summary>
        /// Returns true only when the drawing is already open and has been made current; it never
        /// opens a file itself.
        /// </summary>
        public static bool ActivateTheDrawingIfOpened(string fileName)
        {
            Document doc = GetTheOpenedDocument(fileName);
            if (doc != null)
            {
                SetCurDocument(doc);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares the database's full file name with the given path, ordinal and
        /// case-insensitive, and returns the first match. A path that does not exist on disk
        /// returns null before any document is checked.
        /// </summary>
        public static Document GetTheOpenedDocument(string fileName)
        {
            if (File.Exists(fileName))
            {
                DocumentCollection docs = AcApplication.DocumentManager;

                foreach (Document doc in docs)
                {
                    if (doc != null && doc.Database != null && string.Compare(doc.Database.Filename, fileName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return doc;
                    }
                }
            }
            return null;
        }

        public static void CloseCurDocAndActiveOriginalOne(Document beToActivedDoc)
        {
            try
            {
                // The current document is captured before switching, so the one closed is the
                // document that was current on entry, and its unsaved changes are discarded.
                Document doc = CurDoc;
                SetCurDocument(beToActivedDoc);
                if (doc != null)
                    doc.CloseAndDiscard();
            }
            catch (System.Exception exp)
            {
                Utils.WriteExceptionLog("CloseCurDocAndActiveOriginalOne", exp);
            }
        }

        /// <summary>
        /// Nothing is switched when there is no current document. Both the MDI active document and
        /// the current document are set, so the visible window and the document the API works on
        /// are the same.
        /// </summary>
        public static void SetCurDocument(Document beToActivedDoc)
        {
            if (CurDoc != null)
            {
                AcApplication.DocumentManager.MdiActiveDocument = beToActivedDoc;
                AcApplication.DocumentManager.CurrentDocument = beToActivedDoc;
            }
        }

        public static bool OpenTheDrawingAndSetCurrent(string fileName)
        {
            try
            {
                // Returns false when the file is missing or opening throws, and true otherwise.
                if (!File.Exists(fileName)) return false;
                // The second argument false asks for the drawing to be opened for writing, not
                // read-only.
                Document doc = AcApplication.DocumentManager.Open(fileName, false);

                if (doc != null)
                {
                    SetCurDocument(doc);
                    // Only drawings opened here are recorded; a drawing made current through
                    // ActivateTheDrawingIfOpened is not added.
                    ExportViewModel.DocsShouldBeClosed.Add(fileName);
                }
            }
            catch (System.Exception exp)
            {
                Utils.WriteExceptionLog("OpenTheDrawingAndSetCurrent", exp);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Not cached: each read asks the document manager, and CurDatabase, CurTransactionManager
        /// and CurEditor each return null when the level above them is null.
        /// </summary>
        public static Document? CurDoc
        {
            get
            {
                return AcApplication.DocumentManager.CurrentDocument;
            }
        }

        public static Autodesk.AutoCAD.DatabaseServices.Database? CurDatabase
        {
            get
            {
                if (CurDoc != null)
                    return CurDoc.Database;
                else
                    return null;
            }
        }

        public static Autodesk.AutoCAD.DatabaseServices.TransactionManager? CurTransactionManager
        {
            get
            {
                if (CurDatabase != null)
                    return CurDatabase.TransactionManager;
                else
                    return null;
            }
        }

        public static Editor? CurEditor
        {
            get
            {
                if (CurDoc != null)
                    return CurDoc.Editor;
                else
                    return null;
            }
        }

        /// <summary>
        /// Failures are logged and swallowed, so a caller cannot tell whether the save happened.
        /// </summary>
        public static void SaveCurDoc()
        {
            try
            {
                Document doc = AcApi.CurDoc;
                if (doc != null)
                {
                    // Saves through the COM document object to the drawing's own file name.
                    IAcadDocument document = (IAcadDocument)doc.GetAcadDocument();
                    document.Save();
                }
            }
            catch (System.Exception exp)
            {
                Utils.WriteExceptionLog("AcApi.SaveCurDoc", exp);
            }
        }

        public static void SaveCurDocAs(string targetFileName)
        {
            try
            {
                Document doc = AcApi.CurDoc;
                if (doc != null)
                {
                    // The document lock is held for the whole write, and the copy is written in
                    // the current DWG format.
                    using (doc.LockDocument())
                    {
                        doc.Database.SaveAs(targetFileName, DwgVersion.Current);
                    }
                }
            }
            catch (System.Exception exp)
            {
                Utils.WriteExceptionLog("AcApi.SaveCurDocAs", exp);
            }
        }
    }
}
