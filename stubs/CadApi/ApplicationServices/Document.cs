// Stand-in for the host CAD program's API: an open drawing (its database, editor, locks and command events).
using System;
using System.Collections;
using System.IO;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public sealed partial class Document : DisposableWrapper
    {
        private readonly string untitledName;

        internal Document(Database database, string untitledName)
        {
            Database = database;
            this.untitledName = untitledName;
            Editor = new Editor(this);
        }

        public Database Database { get; }
        public Editor Editor { get; }
        public TransactionManager TransactionManager => Database.TransactionManager;

        /// <summary>Full path of the drawing file, or "DrawingN.dwg" while it has none.</summary>
        public string Name => string.IsNullOrEmpty(Database.Filename) ? untitledName : Database.Filename;

        public bool IsNamedDrawing => !string.IsNullOrEmpty(Database.Filename);
        public bool IsReadOnly { get; internal set; }
        public bool IsActive => Core.Application.DocumentManager.MdiActiveDocument == this;
        public bool IsDisposedDocument { get; private set; }
        public Hashtable UserData { get; } = new Hashtable();

        /// <summary>Global name of the command running, or empty between commands.</summary>
        public string CommandInProgress { get; internal set; } = string.Empty;

        internal DocumentLockMode CurrentLockMode { get; set; } = DocumentLockMode.NotLocked;

        public DocumentLockMode LockMode() => CurrentLockMode;

        /// <summary>
        /// bIncludeMyLocks is ignored in this stub.
        /// </summary>
        public DocumentLockMode LockMode(bool bIncludeMyLocks) => CurrentLockMode;

        public DocumentLock LockDocument() => new DocumentLock(this, DocumentLockMode.Write);

        /// <summary>
        /// The command names and promptIfFails are ignored in this stub; the host can prompt the
        /// user when the lock fails.
        /// </summary>
        public DocumentLock LockDocument(DocumentLockMode lockMode, string globalCommandName, string localCommandName, bool promptIfFails)
            => new DocumentLock(this, lockMode);

        /// <summary>Queues text as typed on the command line; the host runs it after the current command.</summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            // activate, wrapUpInactiveDoc and echoCommand are ignored in this stub; the host uses
            // them to activate the document and to echo the command.
            HostCommandLine.Post(command);
        }

        public event CommandEventHandler CommandWillStart;
        public event CommandEventHandler CommandEnded;
        public event CommandEventHandler CommandCancelled;
        public event CommandEventHandler CommandFailed;
        public event CommandEventHandler UnknownCommand;
        public event DocumentBeginCloseEventHandler BeginDocumentClose;
        public event EventHandler CloseWillStart;
        public event EventHandler CloseAborted;

        /// <summary>Raised by the host around each command it runs.</summary>
        public void RaiseCommandWillStart(string name)
        {
            CommandInProgress = name;
            CommandWillStart?.Invoke(this, new CommandEventArgs(name));
        }

        public void RaiseCommandEnded(string name)
        {
            CommandInProgress = string.Empty;
            CommandEnded?.Invoke(this, new CommandEventArgs(name));
            Editor.RaiseQuiescent(true);
        }

        public void RaiseCommandCancelled(string name)
        {
            CommandInProgress = string.Empty;
            CommandCancelled?.Invoke(this, new CommandEventArgs(name));
        }

        public void RaiseCommandFailed(string name)
        {
            CommandInProgress = string.Empty;
            CommandFailed?.Invoke(this, new CommandEventArgs(name));
        }

        public void RaiseUnknownCommand(string name) => UnknownCommand?.Invoke(this, new CommandEventArgs(name));

        public void CloseAndDiscard()
        {
            var args = new DocumentBeginCloseEventArgs();
            BeginDocumentClose?.Invoke(this, args);
            if (args.Vetoed)
            {
                CloseAborted?.Invoke(this, EventArgs.Empty);
                return;
            }
            CloseWillStart?.Invoke(this, EventArgs.Empty);
            Core.Application.DocumentManager.Remove(this);
            IsDisposedDocument = true;
        }

        public void CloseAndSave(string fileName)
        {
            Database.SaveAs(fileName, DwgVersion.Current);
            CloseAndDiscard();
        }

        public void Save() => Database.SaveAs(Database.Filename, DwgVersion.Current);

        public override string ToString() => Path.GetFileName(Name);
    }
}
