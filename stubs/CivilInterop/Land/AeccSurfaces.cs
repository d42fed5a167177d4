// Stand-in for the civil layer's COM interop: the surfaces of a drawing, by name or position.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    /// <summary>
    /// Finds surfaces by rescanning the given database's model space on each call, so Count, the
    /// indexer and enumeration see the current drawing, and positions shift as surfaces are added
    /// or erased. Names match exactly and case-sensitively. Wrap chooses the TIN volume or grid
    /// volume wrapper by the object's type; any other object gets the TIN wrapper.
    /// </summary>
    public class AeccSurfaces : IEnumerable
    {
        private readonly Database database;

        public AeccSurfaces(Database database)
        {
            this.database = database;
        }

        private List<ObjectId> Ids()
        {
            var blockTable = (BlockTable)database.BlockTableId.GetObject(OpenMode.ForRead);
            var modelSpace = (BlockTableRecord)blockTable[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForRead);
            return modelSpace.Cast<ObjectId>().Where(id => id.GetObject(OpenMode.ForRead) is Surface s && !s.IsErased).ToList();
        }

        internal static AeccSurface Wrap(ObjectId id) => id.GetObject(OpenMode.ForRead) is TinVolumeSurface ? new AeccTinVolumeSurface(id)
            : id.GetObject(OpenMode.ForRead) is GridVolumeSurface ? new AeccGridVolumeSurface(id) : (AeccSurface)new AeccTinSurface(id);

        public int Count => Ids().Count;

        /// <summary>A surface by position or by name; null for a name no surface has.</summary>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        public AeccSurface this[object index]
        {
            get
            {
                if (index is string name)
                {
                    var id = Ids().FirstOrDefault(i => ((Surface)i.GetObject(OpenMode.ForRead)).Name == name);
                    return id.IsNull ? null : Wrap(id);
                }
                return Wrap(Ids()[Convert.ToInt32(index)]);
            }
        }


        public AeccSurface Item(object index) => this[index];

        /// <summary>Erases the surface named (or at the position).</summary>
        public void Remove(object index)
        {
            var surface = this[index];
            if (surface == null)
                throw new ArgumentException("No surface " + index + ".");
            surface.ObjectId.GetObject(OpenMode.ForWrite).Erase();
        }

        public AeccTinVolumeSurface AddTinVolumeSurface(AeccTinVolumeCreationData data)
        {
            if (data.BaseSurface == null || data.ComparisonSurface == null)
                throw new ArgumentException("A volume surface needs a base and a comparison surface.");
            if (this[data.Name] != null)
                throw new ArgumentException("A surface named " + data.Name + " already exists.");
            var id = TinVolumeSurface.Create(database, data.Name, data.BaseSurface.ObjectId, data.ComparisonSurface.ObjectId);
            var surface = (TinVolumeSurface)id.GetObject(OpenMode.ForWrite);
            surface.Description = data.Description ?? string.Empty;
            if (!string.IsNullOrEmpty(data.Layer))
                surface.Layer = data.Layer;
            if (!string.IsNullOrEmpty(data.Style))
                surface.StyleName = data.Style;
            return new AeccTinVolumeSurface(id);
        }

        public IEnumerator GetEnumerator() => Ids().Select(Wrap).ToList().GetEnumerator();
    }
}
