// Stand-in for the host CAD program's API: the open documents and which one is active.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public sealed partial class DocumentCollection : IEnumerable<Document>
    {
        private readonly List<Document> documents = new List<Document>();
        private Document active;
        private int untitled;

        internal DocumentCollection() { }

        public int Count => documents.Count;

        /// <summary>
        /// Always false in this stub, even inside an ExecuteInApplicationContext callback, which
        /// here just runs at once; the host returns true while code runs in the application
        /// context.
        /// </summary>
        public bool IsApplicationContext => false;

        public Document MdiActiveDocument
        {
            get => active;
            set => Activate(value);
        }

        public Document CurrentDocument
        {
            get => active;
            set => Activate(value);
        }

        public event DocumentCollectionEventHandler DocumentCreated;
        public event DocumentCollectionEventHandler DocumentToBeActivated;
        public event DocumentCollectionEventHandler DocumentActivated;
        public event DocumentCollectionEventHandler DocumentToBeDeactivated;
        public event DocumentCollectionEventHandler DocumentBecameCurrent;
        public event DocumentCollectionEventHandler DocumentToBeDestroyed;
        public event DocumentDestroyedEventHandler DocumentDestroyed;

        /// <summary>Opens a drawing file (the stand-in database's text format) and makes it active.</summary>
        public Document Open(string fileName) => Open(fileName, false, null);

        public Document Open(string fileName, bool forReadOnly) => Open(fileName, forReadOnly, null);

        public Document Open(string fileName, bool forReadOnly, string password)
        {
            var existing = documents.FirstOrDefault(d => d.IsNamedDrawing
                && string.Equals(Path.GetFullPath(d.Name), Path.GetFullPath(fileName), StringComparison.OrdinalIgnoreCase));
            if (existing != null)
            {
                Activate(existing);
                return existing;
            }
            var db = new Database(false, false);
            db.ReadDwgFile(fileName, FileOpenMode.OpenForReadAndAllShare, true, password ?? string.Empty);
            var doc = new Document(db, NextUntitledName()) { IsReadOnly = forReadOnly };
            AddDocument(doc);
            return doc;
        }

        /// <summary>A new drawing; the template, when a file of the stand-in format, gives its contents.</summary>
        public Document Add(string templateFileName)
        {
            var db = new Database(true, false);
            if (!string.IsNullOrEmpty(templateFileName) && File.Exists(templateFileName))
            {
                db = new Database(false, false);
                db.ReadDwgFile(templateFileName, FileOpenMode.OpenForReadAndAllShare, true, string.Empty);
                db.Filename = string.Empty;
                // The host remembers the template of the last new drawing in the user's profile.
                using (var profile = Core.Application.UserConfigurationManager.OpenCurrentProfile())
                using (var general = profile.OpenSubsection("General"))
                    general.WriteProperty("NewTabPageLastTemplate", Path.GetFullPath(templateFileName));
            }
            var doc = new Document(db, NextUntitledName());
            AddDocument(doc);
            return doc;
        }

        public Document GetDocument(Database db) => documents.FirstOrDefault(d => d.Database == db);

        public void ExecuteInApplicationContext(ExecuteInApplicationContextCallback callback, object data) => callback(data);

        /// <summary>Calls each add-in's handler in turn; one that throws is reported and the others still run, as in the host.</summary>
        private void Raise(DocumentCollectionEventHandler handler, Document doc)
        {
            if (handler == null)
                return;
            foreach (DocumentCollectionEventHandler each in handler.GetInvocationList())
            {
                try
                {
                    each(this, new DocumentCollectionEventArgs(doc));
                }
                catch (System.Exception e)
                {
                    HostCommandLine.Out.WriteLine("Error in a document event handler: " + e.Message);
                }
            }
        }

        private string NextUntitledName() => "Drawing" + (++untitled) + ".dwg";

        private void AddDocument(Document doc)
        {
            documents.Add(doc);
            Raise(DocumentCreated, doc);
            Activate(doc);
        }

        private void Activate(Document doc)
        {
            if (doc == active)
                return;
            if (doc != null && !documents.Contains(doc))
                throw new Exception(ErrorStatus.InvalidInput, "Document is not open.");
            if (active != null)
                Raise(DocumentToBeDeactivated, active);
            if (doc != null)
                Raise(DocumentToBeActivated, doc);
            active = doc;
            HostApplicationServices.WorkingDatabase = doc?.Database;
            if (doc != null)
            {
                Raise(DocumentBecameCurrent, doc);
                Raise(DocumentActivated, doc);
            }
        }

        internal void Remove(Document doc)
        {
            if (!documents.Contains(doc))
                return;
            Raise(DocumentToBeDestroyed, doc);
            string name = doc.Name;
            documents.Remove(doc);
            if (active == doc)
            {
                active = null;
                HostApplicationServices.WorkingDatabase = null;
                Activate(documents.LastOrDefault());
            }
            DocumentDestroyed?.Invoke(this, new DocumentDestroyedEventArgs(name));
        }

        /// <summary>Closes every document, as the host does when it ends.</summary>
        public void CloseAll()
        {
            foreach (var doc in documents.ToList())
                doc.CloseAndDiscard();
        }

        public IEnumerator<Document> GetEnumerator() => documents.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
