using System;
using System.Globalization;
using System.Runtime.Serialization;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.DynamoApp.Services
{
    /// <summary>
    /// The scope a node works in on a drawing: the document (locked while the scope lasts), its
    /// database and a transaction started on it. Disposing the scope commits the transaction, so
    /// what the node made or changed is kept; scopes may nest, each commits into the one around it.
    /// </summary>
    public sealed class DocumentContext : IDisposable
    {
        private static Document startupDocument;
        private readonly DocumentLock documentLock;
        private bool disposed;

        /// <summary>A scope on the document, or on the startup document when none is given.</summary>
        public DocumentContext(Document document)
        {
            Document = document ?? StartupDocument;
            if (Document == null)
                throw new InvalidOperationException("No drawing is open.");
            Database = Document.Database;
            documentLock = Document.LockDocument();
            Transaction = Database.TransactionManager.StartTransaction();
        }

        /// <summary>A scope on the database, or on the startup document's when none is given; a database of no open document is not locked.</summary>
        public DocumentContext(Database database)
        {
            if (database == null)
            {
                Document = StartupDocument;
                if (Document == null)
                    throw new InvalidOperationException("No drawing is open.");
                database = Document.Database;
            }
            else
            {
                Document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.GetDocument(database);
            }
            Database = database;
            documentLock = Document?.LockDocument();
            Transaction = Database.TransactionManager.StartTransaction();
        }

        /// <summary>A scope on the startup document.</summary>
        public DocumentContext() : this((Document)null) { }

        public Document Document { get; }

        public Database Database { get; }

        public Transaction Transaction { get; }

        public Transaction GetTransaction() => Transaction;

        /// <summary>The document the node host works on: the one active when the graph started running, else the active one.</summary>
        public static Document StartupDocument
        {
            get => startupDocument != null && !startupDocument.IsDisposedDocument ? startupDocument : MdiActiveDocument;
            set => startupDocument = value;
        }

        public static Document MdiActiveDocument => Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

        /// <summary>The id of the object with the handle (hexadecimal text) in the database, or null when there is none.</summary>
        public static ObjectId GetObjectId(Database database, string handle)
        {
            if (database == null || string.IsNullOrEmpty(handle))
                return ObjectId.Null;
            if (!long.TryParse(handle, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var value))
                return ObjectId.Null;
            return database.TryGetObjectId(new Handle(value), out var id) ? id : ObjectId.Null;
        }

        /// <summary>The id of the object a trace value names (the handle an object binding kept), or null.</summary>
        public static ObjectId GetObjectId(Database database, ISerializable traceValue)
        {
            return traceValue is SerializableObjectHandle kept ? GetObjectId(database, kept.Handle) : ObjectId.Null;
        }

        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            try
            {
                if (!Transaction.IsEnded)
                    Transaction.Commit();
            }
            finally
            {
                Transaction.Dispose();
                documentLock?.Dispose();
            }
        }
    }
}
