// Stand-in for the host CAD program's API: a record of typed values kept in a dictionary.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Xrecord : DBObject
    {
        [DrawingField] internal List<TypedValue> data = new List<TypedValue>();

        public Xrecord() { }

        public ResultBuffer Data
        {
            get => data.Count == 0 ? null : new ResultBuffer(data.ToArray());
            set => data = value == null ? new List<TypedValue>() : new List<TypedValue>(value.AsArray());
        }

        public bool XlateReferences { get; set; } = true;

        protected override void AfterClone()
        {
            data = new List<TypedValue>(data);
        }
    }
}
