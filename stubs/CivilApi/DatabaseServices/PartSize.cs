// Stand-in for the civil layer: a part size of a part family, with its data.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class PartSize : DBObject
    {
        public string Name { get; set; } = string.Empty;

        public PartDataRecord SizeDataRecord { get; } = new PartDataRecord();
    }
}
