// Stand-in for the host CAD program's COM interop: the model space of a drawing: adds entities and lists them.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.Interop.Common
{
    public class AcadModelSpace : IAcadModelSpace
    {
        public AcadModelSpace(Database database)
        {
            Database = database ?? throw new ArgumentNullException(nameof(database));
        }

        public Database Database { get; }

        private List<ObjectId> Ids()
        {
            var blockTable = (BlockTable)Database.BlockTableId.GetObject(OpenMode.ForRead);
            var space = (BlockTableRecord)blockTable[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForRead);
            return space.Cast<ObjectId>().Where(id => !id.IsErased).ToList();
        }

        public int Count => Ids().Count;

        /// <summary>The entity at a position (0 first) in the model space.</summary>
        public AcadEntity Item(object Index) => (AcadEntity)ComObjects.Wrap(Ids()[Convert.ToInt32(Index)].GetObject(OpenMode.ForRead));

        private ObjectId Append(Entity entity)
        {
            entity.SetDatabaseDefaults(Database);
            using (var tr = Database.TransactionManager.StartTransaction())
            {
                var blockTable = (BlockTable)tr.GetObject(Database.BlockTableId, OpenMode.ForRead);
                var space = (BlockTableRecord)tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                ObjectId id = space.AppendEntity(entity);
                tr.AddNewlyCreatedDBObject(entity, true);
                tr.Commit();
                return id;
            }
        }

        public AcadText AddText(string TextString, object InsertionPoint, double Height)
        {
            var p = ComPoint.From(InsertionPoint);
            return new AcadText(Append(new DBText { TextString = TextString, Position = p, AlignmentPoint = p, Height = Height }));
        }

        /// <summary>A polyline through the vertices given as x, y pairs.</summary>
        public AcadLWPolyline AddLightWeightPolyline(object VerticesList)
        {
            var xy = (double[])VerticesList;
            var polyline = new Polyline();
            for (int k = 0; k + 1 < xy.Length; k += 2)
                polyline.AddVertexAt(k / 2, new Point2d(xy[k], xy[k + 1]), 0, 0, 0);
            return new AcadLWPolyline(Append(polyline));
        }

        public AcadDimAligned AddDimAligned(object ExtLine1Point, object ExtLine2Point, object TextPosition)
        {
            return new AcadDimAligned(Append(new AlignedDimension(ComPoint.From(ExtLine1Point), ComPoint.From(ExtLine2Point), ComPoint.From(TextPosition), string.Empty, Database.Dimstyle)));
        }

        public AcadTable AddTable(object InsertionPoint, int NumRows, int NumColumns, double RowHeight, double ColWidth)
        {
            var table = new Table { Position = ComPoint.From(InsertionPoint) };
            table.InsertRows(1, RowHeight, NumRows - 1);
            table.InsertColumns(1, ColWidth, NumColumns - 1);
            table.SetRowHeight(RowHeight);
            table.SetColumnWidth(ColWidth);
            return new AcadTable(Append(table));
        }
    }
}
