// Stand-in for the host CAD program's COM interop: a drawing object, wrapping the object it stands for.
using System;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Interop.Common
{
    public class AcadObject
    {
        public AcadObject(ObjectId id)
        {
            if (id.IsNull)
                throw new ArgumentException("The object id is null.", nameof(id));
            ObjectId = id;
        }

        public ObjectId ObjectId { get; }

        public string Handle => ObjectId.Handle.Value.ToString("X");

        public long ObjectID => ObjectId.OldId;

        public string ObjectName => ObjectId.GetObject(OpenMode.ForRead).GetType().Name;

        protected DBObject Read() => ObjectId.GetObject(OpenMode.ForRead);

        protected DBObject Write() => ObjectId.GetObject(OpenMode.ForWrite);

        public void Delete()
        {
            Write().Erase();
        }

        /// <summary>Sets extended data from parallel arrays of group codes (short[]) and values (object[]).</summary>
        public void SetXData(object XDataType, object XDataValue)
        {
            var codes = (short[])XDataType;
            var values = (object[])XDataValue;
            if (codes.Length != values.Length)
                throw new ArgumentException("Extended data types and values differ in count.");
            var buffer = new ResultBuffer();
            for (int k = 0; k < codes.Length; k++)
                buffer.Add(new TypedValue(codes[k], values[k]));
            Write().XData = buffer;
        }

        /// <summary>
        /// The extended data of the application named (all of it for an empty name) as parallel
        /// arrays of group codes (short[]) and values (object[]); both null when there is none.
        /// </summary>
        public void GetXData(string AppName, out object XDataType, out object XDataValue)
        {
            var obj = Read();
            var buffer = string.IsNullOrEmpty(AppName) ? obj.XData : obj.GetXDataForApplication(AppName);
            XDataType = null;
            XDataValue = null;
            if (buffer == null)
                return;
            var values = buffer.AsArray();
            XDataType = values.Select(v => v.TypeCode).ToArray();
            XDataValue = values.Select(v => v.Value).ToArray();
        }

        public override bool Equals(object obj) => obj is AcadObject other && other.ObjectId == ObjectId;

        public override int GetHashCode() => ObjectId.GetHashCode();
    }
}
