// Stand-in for the civil layer's COM interop: a civil object, wrapping the drawing object it stands for.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    public abstract class AeccEntity : IAeccEntity
    {
        protected AeccEntity(ObjectId id)
        {
            if (id.IsNull)
                throw new ArgumentException("The object id is null.", nameof(id));
            ObjectId = id;
        }

        /// <summary>The drawing object's id.</summary>
        public ObjectId ObjectId { get; }

        /// <summary>The handle as upper-case hexadecimal, as the COM interface gives it.</summary>
        public string Handle => ObjectId.Handle.Value.ToString("X");

        public long ObjectID => ObjectId.OldId;

        public abstract string Name { get; set; }

        protected DBObject Read() => ObjectId.GetObject(OpenMode.ForRead);

        protected DBObject Write() => ObjectId.GetObject(OpenMode.ForWrite);

        public override bool Equals(object obj) => obj is AeccEntity other && other.ObjectId == ObjectId;

        public override int GetHashCode() => ObjectId.GetHashCode();
    }
}
