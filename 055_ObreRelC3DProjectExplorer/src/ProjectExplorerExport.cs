/*
 * Plain data holders that describe drawing entities and styles to be exported: arcs, block
 * references, circles, linetype dashes, drawing-wide settings, display styles, faces, hatches and
 * layers. Each entity holder keeps a reference to an ExportDisplayStyle, which carries the layer,
 * colour, linetype, plot style and lineweight. Constructors or initialize methods fill in default
 * values, and there is no other behaviour here. Most Dispose methods only reset value-type fields
 * to their defaults, while ExportFace also disposes the point collection it was given.
 * ExportDatabase, ExportDisplayStyle and ExportDashStyle reach their defaults through a private
 * initialize method.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;
using acAdsk = Autodesk.AutoCAD;
using acApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using acAppServ = Autodesk.AutoCAD.ApplicationServices;
using acDbServ = Autodesk.AutoCAD.DatabaseServices;
using acGeom = Autodesk.AutoCAD.Geometry;
using acRunTime = Autodesk.AutoCAD.Runtime;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// Arc geometry for export: radius, start and end angles, thickness, centre and normal, plus a
    /// shared display style.
    /// </summary>
    internal class ExportArc : IDisposable
    {
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Resets the centre and normal to their struct defaults; the disposed flag makes repeat
        /// calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                Center = new acGeom.Point3d();
                Normal = new acGeom.Vector3d();
            }

            disposed = true;
        }

        internal double Radius { get; set; }
        internal double StartAngle { get; set; }
        internal double EndAngle { get; set; }
        internal double Thickness { get; set; }
        internal acGeom.Point3d Center { get; set; }
        internal acGeom.Vector3d Normal { get; set; }
        internal ExportDisplayStyle DisplayStyle { get; set; }

        /// <summary>
        /// The display style is stored by reference, so every arc built with the same
        /// ExportDisplayStyle sees later changes to it. Defaults are radius 1.0 centred at the
        /// origin, with angles 0.0 and 90.0 and normal +Z.
        /// </summary>
        internal ExportArc(ExportDisplayStyle xStyle)
        {
            DisplayStyle = xStyle;
            Thickness = 0.0;
            Radius = 1.0;
            StartAngle = 0.0;
            EndAngle = 90.0;
            Center = new acGeom.Point3d(0.0, 0.0, 0.0);
            Normal = new acGeom.Vector3d(0.0, 0.0, 1.0);
        }
    }

    /// <summary>
    /// Block reference data for export: the name, related object ids, dynamic-block information,
    /// placement, rotation, scale and unit values.
    /// </summary>
    internal class ExportBlockReference : IDisposable
    {
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets every ObjectId back to ObjectId.Null and the geometry structs to their
        /// parameterless values.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                BlockId = ObjectId.Null;
                ObjectId = ObjectId.Null;
                AnonymousBlockTableRecord = ObjectId.Null;
                BlockTableRecord = ObjectId.Null;
                DynamicBlockTableRecord = ObjectId.Null;
                BlockTransform = new acGeom.Matrix3d();
                Normal = new acGeom.Vector3d();
                Position = new acGeom.Point3d();
                ScaleFactors = new acGeom.Scale3d();
            }

            disposed = true;
        }

        internal string Name { get; set; }
        internal ObjectId BlockId { get; set; }
        internal ObjectId ObjectId { get; set; }
        internal ObjectId AnonymousBlockTableRecord { get; set; }
        internal ObjectId BlockTableRecord { get; set; }
        internal acGeom.Matrix3d BlockTransform { get; set; }
        internal int BlockUnit { get; set; }
        internal bool IsDynamicBlock { get; set; }
        internal ObjectId DynamicBlockTableRecord { get; set; }
        internal acGeom.Vector3d Normal { get; set; }
        internal acGeom.Point3d Position { get; set; }
        internal double Rotation { get; set; }
        internal acGeom.Scale3d ScaleFactors { get; set; }
        /// <summary>
        /// Defaults to 1.0, unlike the other numeric fields, which start at 0.
        /// </summary>
        internal double UnitFactor { get; set; }
        internal ExportDisplayStyle DisplayStyle { get; set; }

        /// <summary>
        /// Every id starts as ObjectId.Null and Name as an empty string, so a holder that was never
        /// filled can be recognised by a null BlockId.
        /// </summary>
        internal ExportBlockReference(ExportDisplayStyle xStyle)
        {
            DisplayStyle = xStyle;
            Name = string.Empty;
            BlockId = ObjectId.Null;
            ObjectId = ObjectId.Null;
            AnonymousBlockTableRecord = ObjectId.Null;
            BlockTableRecord = ObjectId.Null;
            BlockTransform = new acGeom.Matrix3d();
            BlockUnit = 0;
            IsDynamicBlock = false;
            DynamicBlockTableRecord = ObjectId.Null;
            Normal = new acGeom.Vector3d();
            Position = new acGeom.Point3d();
            Rotation = 0;
            ScaleFactors = new acGeom.Scale3d();
            UnitFactor = 1.0;
        }
    }

    /// <summary>
    /// Circle data for export: radius, centre point and display style.
    /// </summary>
    internal class ExportCircle : IDisposable
    {
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                CenterPt = new Point3d();
            }

            disposed = true;
        }

        internal double Radius { get; set; }
        internal Point3d CenterPt { get; set; }
        internal ExportDisplayStyle DisplayStyle { get; set; }

        /// <summary>
        /// Takes a 3D centre as given, keeping its Z value.
        /// </summary>
        internal ExportCircle(ExportDisplayStyle xStyle, double radius, Point3d centerPt3d)
        {
            DisplayStyle = xStyle;
            Radius = radius;
            CenterPt = centerPt3d;
        }

        /// <summary>
        /// Lifts a 2D centre onto Z = 0; for example, Point2d(3, 4) becomes Point3d(3, 4, 0).
        /// </summary>
        internal ExportCircle(ExportDisplayStyle xStyle, double radius, Point2d centerPt2d)
        {
            DisplayStyle = xStyle;
            Radius = radius;
            CenterPt = new Point3d(centerPt2d.X, centerPt2d.Y, 0.0);
        }
    }

    /// <summary>
    /// One dash entry of a linetype for export: its length, an optional shape or text with offset,
    /// rotation and scale, and the id of the style it came from.
    /// </summary>
    internal class ExportDashStyle : IDisposable
    {
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                SourceStyleId = ObjectId.Null;
                ShapeOffset = new Vector2d();
            }

            disposed = true;
        }

        internal double Length { get; set; }
        internal bool ShapeIsUcsOriented { get; set; }
        internal bool ShapeIsUpright { get; set; }
        internal int ShapeNumber { get; set; }
        internal Vector2d ShapeOffset { get; set; }
        internal double ShapeRotation { get; set; }
        internal double ShapeScale { get; set; }
        internal string Text { get; set; }
        internal ObjectId SourceStyleId { get; set; }

        internal ExportDashStyle()
        {
            initialize();
        }

        /// <summary>
        /// Defaults are length 1.0, shape number 0, empty text, scale 1.0 and no source style.
        /// </summary>
        private void initialize()
        {
            Length = 1.0;
            ShapeIsUcsOriented = false;
            ShapeIsUpright = false;
            ShapeNumber = 0;
            ShapeOffset = new Vector2d();
            ShapeRotation = 0.0;
            ShapeScale = 1.0;
            Text = string.Empty;
            SourceStyleId = ObjectId.Null;
        }
    }

    /// <summary>
    /// Drawing-wide settings captured for export. The property names match AutoCAD system variables
    /// such as LTSCALE and PLINEGEN, and it holds no resources, so it is not disposable.
    /// </summary>
    internal class ExportDatabase
    {
        internal double Celtscale { get; set; }
        internal int Celweight { get; set; }
        internal double Dimscale { get; set; }
        internal double Ltscale { get; set; }
        internal int Measurement { get; set; }
        internal bool MsLtScale { get; set; }
        internal bool Plinegen { get; set; }
        internal bool Psltscale { get; set; }
        internal bool Orthomode { get; set; }
        internal bool LineWeightDisplay { get; set; }
        internal double MLeaderscale { get; set; }
        internal double ViewportScaleDefault { get; set; }
        internal bool AnnotativeDwg { get; set; }

        internal ExportDatabase()
        {
            initialize();
        }

        /// <summary>
        /// Restores the same values as the constructor by calling the shared initialize method, so
        /// one holder can be reused for another drawing.
        /// </summary>
        internal void Reset()
        {
            initialize();
        }

        private void initialize()
        {
            Celtscale = 1.0;
            Celweight = 0;
            Dimscale = 1.0;
            Ltscale = 1.0;
            Measurement = 0;
            MsLtScale = false;
            // Plinegen is the only switch that starts true; every other flag starts false.
            Plinegen = true;
            Psltscale = false;
            Orthomode = false;
            LineWeightDisplay = false;
            MLeaderscale = 1.0;
            ViewportScaleDefault = 1.0;
            AnnotativeDwg = false;
        }
    }

    /// <summary>
    /// Shared appearance settings for exported entities. Several holders may point to one instance,
    /// so a change here affects all of them.
    /// </summary>
    internal class ExportDisplayStyle
    {
        internal string Name { get; set; }
        internal string Description { get; set; }
        internal acAdsk.Colors.Color Color { get; set; }
        internal string Layer { get; set; }
        internal double LinetypeScale { get; set; }
        internal bool Visible { get; set; }
        internal string Linetype { get; set; }
        internal string PlotStyle { get; set; }
        internal acAdsk.DatabaseServices.LineWeight Lineweight { get; set; }
        internal string sourceHandle { get; set; }

        internal ExportDisplayStyle()
        {
            initialize();
        }

        private void initialize()
        {
            Name = string.Empty;
            Description = string.Empty;
            // The colour defaults to ByLayer, and Layer defaults to "0", so an unchanged style
            // takes its colour from layer "0".
            Color = acAdsk.Colors.Color.FromColorIndex(acAdsk.Colors.ColorMethod.ByLayer, 0);
            Layer = "0";
            LinetypeScale = 1.0;
            Visible = true;
            // An empty string here means no linetype was set; the same holds for PlotStyle and
            // sourceHandle.
            Linetype = string.Empty;
            PlotStyle = string.Empty;
            Lineweight = acAdsk.DatabaseServices.LineWeight.ByLayer;
            sourceHandle = string.Empty;
        }
    }

    /// <summary>
    /// Face data for export: the points and a display style.
    /// </summary>
    internal class ExportFace : IDisposable
    {
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the Point3dCollection passed to the constructor, so the face owns that
        /// collection. The caller must not use it after the face is disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                Points.Dispose();
            }

            disposed = true;
        }

        internal Point3dCollection Points { get; set; }
        internal ExportDisplayStyle DisplayStyle { get; set; }

        internal ExportFace(ExportDisplayStyle xStyle, Point3dCollection points)
        {
            DisplayStyle = xStyle;
            Points = points;
        }
    }

    /// <summary>
    /// Hatch data for export: the fill kind, pattern settings, placement and the boundary loops.
    /// </summary>
    internal class ExportHatch : IDisposable
    {
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                Normal = new Vector3d();
                Origin = new Point2d();
            }

            disposed = true;
        }

        internal Autodesk.AutoCAD.Colors.Color BackgroundColor { get; set; }
        internal double Elevation { get; set; }
        internal Vector3d Normal { get; set; }
        internal acGeom.Point2d Origin { get; set; }
        internal bool IsSolidFill { get; set; }
        internal bool IsHatch { get; set; }
        internal int HatchStyle { get; set; }
        internal float ShadeTintValue { get; set; }
        internal int NumberOfLoops { get; set; }
        /// <summary>
        /// Loops are held as three separate lists (bulge vertices, loop types and curves) along
        /// with the NumberOfLoops count. This class does not keep their lengths in step, so whoever
        /// fills them must add entries in matching order.
        /// </summary>
        internal List<BulgeVertexCollection> LoopBulgeVertexCollection { get; set; }
        internal List<HatchLoopTypes> LoopTypes { get; set; }
        internal List<Curve2dCollection> Curves { get; set; }
        internal double PatternAngle { get; set; }
        internal bool PatternDouble { get; set; }
        internal string PatternName { get; set; }
        internal double PatternScale { get; set; }
        internal double PatternSpace { get; set; }
        internal int PatternType { get; set; }
        internal ExportDisplayStyle DisplayStyle { get; set; }

        /// <summary>
        /// Defaults to a solid fill on the XY plane at elevation 0, with no loops and a background
        /// colour of ACI 7.
        /// </summary>
        internal ExportHatch(ExportDisplayStyle xStyle)
        {
            DisplayStyle = xStyle;
            BackgroundColor = acAdsk.Colors.Color.FromColorIndex(acAdsk.Colors.ColorMethod.ByAci, 7);
            IsSolidFill = true;
            IsHatch = false;
            HatchStyle = 0;
            ShadeTintValue = 0.0f;
            NumberOfLoops = 0;
            Elevation = 0.0;
            Origin = new acGeom.Point2d(0.0, 0.0);
            Normal = new acGeom.Vector3d(0.0, 0.0, 1.0);
            LoopBulgeVertexCollection = new List<BulgeVertexCollection>();
            LoopTypes = new List<HatchLoopTypes>();
            Curves = new List<Curve2dCollection>();
            PatternAngle = 0.0;
            PatternDouble = false;
            PatternName = string.Empty;
            PatternScale = 1.0;
            PatternSpace = 1.0;
            PatternType = 0;
        }
    }

    /// <summary>
    /// Layer data for export: the name, description, colour, visibility, freeze, lock and plot
    /// flags, the linetype and plot-style ids, and the lineweight.
    /// </summary>
    internal class ExportLayerStyle : IDisposable
    {
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets the linetype and plot-style ids back to ObjectId.Null; the other fields keep their
        /// values.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                LinetypeObjectId = ObjectId.Null;
                PlotStyleNameId = ObjectId.Null;
            }

            disposed = true;
        }

        internal string Name { get; set; }
        internal string Description { get; set; }
        internal Autodesk.AutoCAD.Colors.Color Color { get; set; }
        internal bool IsOff { get; set; }
        internal bool IsHidden { get; set; }
        internal bool IsFrozen { get; set; }
        internal bool IsLocked { get; set; }
        internal bool IsPlottable { get; set; }
        internal bool ViewportVisibilityDefault { get; set; }
        internal ObjectId LinetypeObjectId { get; set; }
        internal ObjectId PlotStyleNameId { get; set; }
        internal acAdsk.DatabaseServices.LineWeight LineWeight { get; set; }

        internal ExportLayerStyle()
        {
            initialize();
        }

        /// <summary>
        /// Defaults to a layer that is on, shown, thawed, unlocked and plottable, with colour ACI 7
        /// and no linetype or plot-style id.
        /// </summary>
        private void initialize()
        {
            Name = string.Empty;
            Description = string.Empty;
            Color = acAdsk.Colors.Color.FromColorIndex(acAdsk.Colors.ColorMethod.ByAci, 7);
            IsOff = false;
            IsHidden = false;
            IsFrozen = false;
            IsLocked = false;
            IsPlottable = true;
            ViewportVisibilityDefault = true;
            LinetypeObjectId = ObjectId.Null;
            PlotStyleNameId = ObjectId.Null;
            LineWeight = acAdsk.DatabaseServices.LineWeight.ByLayer;
        }
    }
}
