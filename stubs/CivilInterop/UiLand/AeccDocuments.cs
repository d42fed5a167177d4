// Stand-in for the civil layer's COM interop: the open drawings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using HostApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AECC.Interop.UiLand
{
    /// <summary>
    /// Builds new wrappers for every open drawing on each call; Item converts its argument to an
    /// integer position.
    /// </summary>
    public class AeccDocuments : IAeccDocuments
    {
        private static List<AeccDocument> All() => HostApplication.DocumentManager.Cast<Document>().Select(d => new AeccDocument(d)).ToList();

        public int Count => All().Count;

        public AeccDocument Item(object index) => All()[Convert.ToInt32(index)];

        public IEnumerator GetEnumerator() => All().GetEnumerator();
    }
}
