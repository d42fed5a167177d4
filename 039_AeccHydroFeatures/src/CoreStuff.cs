using System;
using System.Collections.Generic;
using System.IO;
using AeccHydroFeaturesLib;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Alignment = Autodesk.Civil.DatabaseServices.Alignment;

namespace AeccHydroFeatures
{
    /// <summary>
    /// Drawing helpers of the dialogs: the drawing's folder, layers, picking bank lines and
    /// gathering closed polylines as basin outlines.
    /// </summary>
    public static class CoreStuff
    {
        /// <summary>A closed outline: its elevation, plan area and vertices (each X, Y, Z).</summary>
        public sealed class PlineData
        {
            public double Elevation;
            public double Area;
            public List<List<double>> Coordinates = new List<List<double>>();
        }

        /// <summary>The folder of the active drawing; empty for a drawing never saved.</summary>
        public static string GetDwgPath()
        {
            string fileName = Application.DocumentManager.MdiActiveDocument?.Database.Filename ?? "";
            return fileName.Length == 0 ? "" : Path.GetDirectoryName(fileName);
        }

        /// <summary>Creates the layer where the drawing lacks it.</summary>
        public static void EnsureLayer(string LayerName)
        {
            if (LayerName.Length == 0)
                return;
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var layers = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                if (!layers.Has(LayerName))
                {
                    layers.UpgradeOpen();
                    var layer = new LayerTableRecord { Name = LayerName };
                    layers.Add(layer);
                    tr.AddNewlyCreatedDBObject(layer, true);
                }
                tr.Commit();
            }
        }

        /// <summary>Erases the layer's entities and the layer.</summary>
        public static void DeleteLayer(string LayerName)
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForRead);
                foreach (ObjectId id in space)
                {
                    if (!id.IsErased && tr.GetObject(id, OpenMode.ForRead) is Entity e && string.Compare(e.Layer, LayerName, true) == 0)
                    {
                        e.UpgradeOpen();
                        e.Erase();
                    }
                }
                var layers = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                if (layers.Has(LayerName))
                    tr.GetObject(layers[LayerName], OpenMode.ForWrite).Erase();
                tr.Commit();
            }
        }

        /// <summary>
        /// Asks for one polyline or alignment as the bank line of a side (0 left, 1 right). On a
        /// wrong pick Msg carries the reason; a cancel leaves it empty.
        /// </summary>
        public static bool SelectSinglePolylineOrAlignment(string sPrompt, int Index, ref string Msg)
        {
            var editor = Application.DocumentManager.MdiActiveDocument.Editor;
            var options = new PromptEntityOptions("\n" + sPrompt);
            options.SetRejectMessage("\n" + sPrompt);
            options.AddAllowedClass(typeof(Polyline), true);
            options.AddAllowedClass(typeof(Alignment), true);
            var result = editor.GetEntity(options);
            if (result.Status != PromptStatus.OK)
            {
                Msg = "";
                return false;
            }
            C3DFuncs.BankIds[Index] = result.ObjectId;
            return true;
        }

        public static void ClearSelectionSet(int Index)
        {
            C3DFuncs.BankIds[Index] = ObjectId.Null;
        }

        /// <summary>
        /// Asks for polylines; each closed one becomes an outline at its elevation. The picked
        /// polylines are moved to the layer given (when not empty).
        /// </summary>
        public static bool SelectPolylines(string sPrompt, bool ClosedOnly, string LayerName, ref List<PlineData> Polylines, ref string Msg)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            var options = new PromptSelectionOptions { MessageForAdding = "\n" + sPrompt };
            var filter = new SelectionFilter(new[] { new TypedValue((int)DxfCode.Start, "LWPOLYLINE") });
            var result = doc.Editor.GetSelection(options, filter);
            if (result.Status != PromptStatus.OK)
            {
                Msg = "";
                return false;
            }
            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                foreach (ObjectId id in result.Value.GetObjectIds())
                {
                    if (!(tr.GetObject(id, OpenMode.ForRead) is Polyline pline) || (ClosedOnly && !pline.Closed))
                        continue;
                    Polylines.Add(ToPlineData(pline));
                    if (LayerName.Length > 0)
                    {
                        pline.UpgradeOpen();
                        pline.Layer = LayerName;
                    }
                }
                tr.Commit();
            }
            return true;
        }

        internal static PlineData ToPlineData(Polyline pline)
        {
            var data = new PlineData { Elevation = pline.Elevation, Area = Math.Abs(pline.Area) };
            for (int i = 0; i < pline.NumberOfVertices; i++)
            {
                var p = pline.GetPoint2dAt(i);
                data.Coordinates.Add(new List<double> { p.X, p.Y, pline.Elevation });
            }
            return data;
        }
    }
}
