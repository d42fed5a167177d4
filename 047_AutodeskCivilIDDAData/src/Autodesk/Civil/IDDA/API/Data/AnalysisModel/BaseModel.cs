/*
 * Wraps a drawing object id as a serializable analysis model. The constructor derives guid from
 * the entity handle, or uses a fresh Guid when no object is given. readFromDatabase copies the
 * entity name, and derived models override GetConnectedElements to report neighbours for graph
 * traversal. Database reads need an open transaction.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.IDDA.Data;
using Autodesk.Civil.DatabaseServices;
using Newtonsoft.Json;
using Autodesk.Civil.ApplicationServices;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisModel
{
    public class BaseModel
    {
        public string guid { get; set; } = String.Empty;
        public string name { get; set; } = String.Empty;
        /// <summary>
        /// Kept out of JSON, so once serialized only guid and name identify the model.
        /// </summary>
        [JsonIgnore]
        public ObjectId oid { get; set; } = ObjectId.Null;

        public BaseModel(ObjectId oidObject)
        {
            oid = oidObject;

            assignGuid();
        }

        /// <summary>
        /// For a Civil entity the handle string becomes the guid, so rebuilding a model for the
        /// same object gives the same guid; any other object leaves guid empty.
        /// </summary>
        public void assignGuid()
        {
            if(oid == ObjectId.Null)
            {
                Guid guid = Guid.NewGuid();
                this.guid = guid.ToString();
            }
            else
            {
                var DBObject = oid.GetObject(OpenMode.ForRead);
                if (DBObject is Autodesk.Civil.DatabaseServices.Entity entity)
                {
                    guid = entity.Handle.ToString();
                }
            }
        }

        public virtual void readFromDatabase()
        {
            var DBObject = oid.GetObject(OpenMode.ForRead);
            if (DBObject is Autodesk.Civil.DatabaseServices.Entity entity)
            {
                name = entity.Name;
            }
        }

        /// <summary>
        /// The default has no neighbours, so traversal stops at models that don't override it.
        /// </summary>
        public virtual ObjectIdCollection GetConnectedElements()
        {
            return new ObjectIdCollection();
        }
    }
}
