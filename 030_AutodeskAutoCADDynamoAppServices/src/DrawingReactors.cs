using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.DynamoApp.Services
{
    /// <summary>
    /// Watches the databases of the open documents and tells the node host when an object is
    /// added, changed or erased; an erased object's handle is also told to the lifecycle manager.
    /// </summary>
    public sealed class DrawingReactors
    {
        private static DrawingReactors instance;
        private readonly HashSet<Database> watched = new HashSet<Database>();

        private DrawingReactors()
        {
            var documents = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
            foreach (Document document in documents)
                Watch(document.Database);
            documents.DocumentCreated += (sender, e) => Watch(e.Document?.Database);
        }

        public static DrawingReactors Instance => instance ?? (instance = new DrawingReactors());

        public event Action<ObjectUpdateType, DBObject> ObjectUpdated;

        public void Watch(Database database)
        {
            if (database == null || !watched.Add(database))
                return;
            database.ObjectAppended += (sender, e) => ObjectUpdated?.Invoke(ObjectUpdateType.Added, e.DBObject);
            database.ObjectModified += (sender, e) => ObjectUpdated?.Invoke(ObjectUpdateType.Modified, e.DBObject);
            database.ObjectErased += (sender, e) =>
            {
                if (e.Erased)
                    LifecycleManager<string>.Instance.NotifyOfAutoCADDeletion(e.DBObject.Handle.ToString());
                ObjectUpdated?.Invoke(e.Erased ? ObjectUpdateType.Erased : ObjectUpdateType.Added, e.DBObject);
            };
        }
    }
}
