// Stand-in for the host CAD program's API: the source-to-clone ids of a cloning operation.
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class IdMapping : DisposableWrapper, IEnumerable<IdPair>
    {
        private readonly List<IdPair> pairs = new List<IdPair>();

        public IdMapping() { }

        public Database OriginalDatabase { get; internal set; }
        public Database DestinationDatabase { get; internal set; }
        public DuplicateRecordCloning DuplicateRecordCloning { get; internal set; }

        public IdPair this[ObjectId key]
        {
            get
            {
                foreach (var p in pairs)
                    if (p.Key == key)
                        return p;
                throw new Exception(ErrorStatus.KeyNotFound);
            }
        }

        public bool Contains(ObjectId key)
        {
            foreach (var p in pairs)
                if (p.Key == key)
                    return true;
            return false;
        }

        public void Add(IdPair pair) => pairs.Add(pair);

        public IEnumerator<IdPair> GetEnumerator() => pairs.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
