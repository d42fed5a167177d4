using System;
using Autodesk.AutoCAD.BoundaryRepresentation;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using DynamoServices;
using ACG = Autodesk.AutoCAD.Geometry;
using AcDb = Autodesk.AutoCAD.DatabaseServices;
using AcDs = Autodesk.AutoCAD.DatabaseServices;
using AcRt = Autodesk.AutoCAD.Runtime;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// Viewports are areas within a managing AcDbLayout that display a 2-dimensional or 3-dimensional space.
    /// </summary>
    [RegisterForTrace]
    public class Viewport : Object
    {
        internal AcDs.Viewport TheViewport
        {
            get
            {
                return AcObject as AcDs.Viewport;
            }
        }

        internal Viewport(AcDs.Viewport acViewport, bool isDynamoOwned) : base(acViewport, isDynamoOwned) { }

        /// <summary>
        /// Get a string representation of the Viewport object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return
                $@"Viewport(Layer = {TheViewport.Layer}, Layout = {Layout.Name})";
        }

        /// <summary>
        /// Create Viewport by its center point, height, width and target point.
        /// </summary>
        /// <param name="layout">The AutoCAD Layout where viewport is added.</param>
        /// <param name="centerPoint">The center point of the Viewport.</param>
        /// <param name="height">The height of the Viewport.</param>
        /// <param name="width">The width of the Viewport.</param>
        /// <param name="targetPoint">The target of the Viewport.</param>
        /// <param name="scale">The view scale ratio.</param>
        /// <param name="twistAngle">The angle to rotate the view around its axis.</param>
        /// <param name="alignWithWCS">Align Viewport orientation with WCS.</param>
        /// <param name="layerName">The name of Layer where Viewport is added.</param>
        /// <returns name="viewport">AutoCAD Viewport</returns>
        public static Viewport ByCenterHeightWidth(           
            Layout layout,
            Autodesk.DesignScript.Geometry.Point centerPoint,
            double height,
            double width,
            Autodesk.DesignScript.Geometry.Point targetPoint,
            double scale = 1.0,
            double twistAngle = 0.0,
            bool alignWithWCS = true,
            string layerName = "")  // Use empty string to indicate "not specified"
        {
            ArgumentNullException.ThrowIfNull(layout, nameof(layout));
            ArgumentNullException.ThrowIfNull(centerPoint, nameof(centerPoint));
            ArgumentNullException.ThrowIfNull(targetPoint, nameof(targetPoint));

            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(height, 0, nameof(height));
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(width, 0, nameof(width));
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(scale, 0, nameof(scale));

            // Set layer to current layer if layer name not specified
            if (string.IsNullOrWhiteSpace(layerName))
            {
                layerName = AutoCADUtility.GetCtxCurrentLayer();
            }

            // The layout named by the node is made current only while the viewport is appended.
            // The finally block always restores the layout that was current before, even if
            // appending throws, so running the graph does not leave the user on another sheet.
            Func<DocumentContext, AcDs.Viewport> creator = ctx =>
            {
                var layoutManager = AcDb.LayoutManager.Current;
                var currentLayoutName = layoutManager.CurrentLayout;
                
                // Switch to target layout if needed
                if (currentLayoutName != layout.Name)
                {
                    layoutManager.CurrentLayout = layout.Name;
                }
                
                try
                {
                    var viewport = new AcDs.Viewport();
                    viewport.SetDatabaseDefaults();
                    layout.Block.TheBlock.UpgradeOpen();
                    layout.Block.TheBlock.AppendEntity(viewport);
                    ctx.Transaction.AddNewlyCreatedDBObject(viewport, true);
                    viewport.On = true;
                    return viewport;
                }
                finally
                {
                    // Restore original layout
                    layoutManager.CurrentLayout = currentLayoutName;
                }
            };

            // Update the viewport with property values.
            Func<DocumentContext, AcDs.Viewport, bool, bool> updater = (ctx, aViewport, existing) =>
            {
                // This is the viewport's position on the sheet, in paper units. The target below
                // is the point it looks at in model space.
                aViewport.CenterPoint = centerPoint.ToAc();

                aViewport.Height = Math.Abs(height);
                aViewport.Width = Math.Abs(width);
                // View direction, target and view centre are set together. Looking straight down Z
                // with the view centre at the origin places the target point at the middle of the
                // viewport on the sheet.
                aViewport.ViewDirection = ACG.Vector3d.ZAxis;
                aViewport.ViewTarget = targetPoint.ToAc();
                aViewport.ViewCenter = ACG.Point2d.Origin;
                aViewport.CustomScale = Math.Abs(scale);
                aViewport.TwistAngle = twistAngle.ToRad();
                aViewport.Locked = false;
                aViewport.NonRectClipOn = false;
                if (alignWithWCS)
                {
                    aViewport.SetUcsToWorld();
                }
                else
                {
                    // When the UCS is not aligned with world, its axes are turned by the negative
                    // of the twist. For example, a twist of 30 degrees gives an X axis at -30
                    // degrees, which cancels the view rotation so the UCS appears unrotated on the
                    // sheet.
                    var twistRad = twistAngle.ToRad();
                    ACG.Vector3d xDir, yDir;

                    // If twist angle is zero, use natural X and Y axes
                    // Otherwise, rotate X and Y axes by -twistAngle around the Z axis
                    if (twistRad == 0.0)
                    {
                        xDir = ACG.Vector3d.XAxis;
                        yDir = ACG.Vector3d.YAxis;
                    }
                    else
                    {
                        xDir = ACG.Vector3d.XAxis.RotateBy(-twistRad, ACG.Vector3d.ZAxis);
                        yDir = ACG.Vector3d.YAxis.RotateBy(-twistRad, ACG.Vector3d.ZAxis);
                    }

                    aViewport.SetUcs(ACG.Point3d.Origin, xDir, yDir);
                }

                return true;
            };

            // Create or update the viewport.
            return CommonConstruct<Viewport, AcDs.Viewport>(layerName, layout.Block, creator, updater);
        }
        #region public methods

        /// <summary>   
        /// The width of Viewport object.
        /// </summary>
        public double Width
        {
            get
            {
                return this.TheViewport.Width;
            }
        }

        /// <summary>   
        /// The height of Viewport object.
        /// </summary>
        public double Height
        {
            get
            {
                return this.TheViewport.Height;
            }
        }

        /// <summary>   
        /// The center point of Viewport object.
        /// </summary>
        public Autodesk.DesignScript.Geometry.Point CenterPoint
        {
            get
            {
                return TheViewport.CenterPoint.ToDyn();
            }
        }

        /// <summary>   
        /// The scale ratio of Viewport object.
        /// </summary>
        public double Scale
        {
            get
            {
                return TheViewport.CustomScale;
            }
        }

        /// <summary>   
        /// The rotation angle of Viewport object.
        /// </summary>
        public double TwistAngle
        {
            get
            {
                return TheViewport.TwistAngle.ToDeg();
            }
        }

        /// <summary>   
        /// The target point of Viewport object.
        /// </summary>
        public Autodesk.DesignScript.Geometry.Point TargetPoint
        {
            get
            {
                // The target is not read from ViewTarget. The sheet-space centre of the viewport
                // is mapped into model space, so the result follows any later pan, twist or scale
                // change.
                return PointFromPaperToModel(TheViewport.CenterPoint.ToDyn());
            }
        }

        /// <summary>   
        /// The Transformation matrix from model space to paper space.
        /// </summary>
        public CoordinateSystem ModelToPaperTransform
        {
            get
            {
                // This inverts the whole paper-to-model product, as the conversion methods below
                // do, so the two always agree.
                var retTransform = (TheViewport.DCS2WCS() * TheViewport.PSDCS2DCS()).Inverse();
                return retTransform.ToDyn();
            }
        }

        /// <summary>   
        /// The Transformation matrix from paper space to model space.
        /// </summary>
        public CoordinateSystem PaperToModelTransform
        {
            get
            {
                var retTransform = TheViewport.DCS2WCS() * TheViewport.PSDCS2DCS();
                return retTransform.ToDyn();
            }
        }

        /// <summary>   
        /// Get the point in model space according to the point in paper space.
        /// </summary>
        /// <param name="pointInPaper">The point in paper space.</param>
        /// <returns name="pointInModel">Corresponding point in model space.</returns>
        public Autodesk.DesignScript.Geometry.Point PointFromPaperToModel(Autodesk.DesignScript.Geometry.Point pointInPaper)
        {
            ArgumentNullException.ThrowIfNull(pointInPaper, nameof(pointInPaper));

            // Paper to model maps paper display coordinates to display coordinates, then display
            // coordinates to world. The matrices are combined right to left.
            var currTransform = TheViewport.DCS2WCS() * TheViewport.PSDCS2DCS();
            return pointInPaper.ToAc().TransformBy(currTransform).ToDyn();
        }

        /// <summary>   
        /// Get the point in paper space according to the point in model space.
        /// </summary>
        /// <param name="pointInModel">The point in model space.</param>
        /// <returns name="pointInPaper">Corresponding point in paper space.</returns>
        public Autodesk.DesignScript.Geometry.Point PointFromModelToPaper(Autodesk.DesignScript.Geometry.Point pointInModel)
        {
            ArgumentNullException.ThrowIfNull(pointInModel, nameof(pointInModel));

            var currTransform = TheViewport.DCS2WCS() * TheViewport.PSDCS2DCS();
            // Model to paper inverts the full paper-to-model matrix, so a point converted one way
            // and then back returns to where it started, within floating-point tolerance.
            return pointInModel.ToAc().TransformBy(currTransform.Inverse()).ToDyn();
        }

        /// <summary>   
        /// Freeze a specified layer in this viewport.
        /// </summary>
        /// <param name="layer">The frozen layer.</param>
        public Viewport FreezeLayer(Layer layer)
        {
            ArgumentNullException.ThrowIfNull(layer, nameof(layer));

            // The viewport must be writable before its per-viewport freeze list can change. It is
            // set back to read-only before returning, so it stays open no longer than needed.
            TheViewport.UpgradeOpen();

            using (DocumentContext context = new DocumentContext(this.TheViewport.Database))
            {
                // Only the layer's id is used. The layer record is fetched through the transaction
                // so that an id not resolving to a LayerTableRecord fails here, before the freeze
                // list is touched.
                AcDs.LayerTableRecord aLayer = context.Transaction.GetObject(layer.TheLayer.Id, AcDb.OpenMode.ForWrite) as AcDs.LayerTableRecord;

                List<AcDb.ObjectId> ids = new List<AcDb.ObjectId> { aLayer.Id };

                TheViewport.FreezeLayersInViewport(ids.GetEnumerator());
                // The graphics are flagged as modified and the display refreshed, so the frozen
                // layer disappears from the viewport without waiting for a regen.
                this.TheViewport.RecordGraphicsModified(true);
                this.TheViewport.UpdateDisplay();

                TheViewport.DowngradeOpen();

                return this;
            }
        }

        /// <summary>   
        /// Get a bool indicated whether the layer frozen in the Viewport.
        /// </summary>
        /// <param name="layer">The frozen layer.</param>
        /// <returns name="isLayerFrozen">Bool indicates layer is frozen or no.</returns>
        public bool IsLayerFrozen(Layer layer)
        {
            ArgumentNullException.ThrowIfNull(layer, nameof(layer));

            return TheViewport.IsLayerFrozenInViewport(layer.TheLayer.Id);
        }

        /// <summary>   
        /// Thaw a specified layer in this viewport.
        /// </summary>
        /// <param name="layer">The frozen layer.</param>
        public Viewport ThawLayer(Layer layer)
        {
            TheViewport.UpgradeOpen();

            using (DocumentContext context = new DocumentContext(this.TheViewport.Database))
            {
                // This mirrors FreezeLayer. The layer is opened through a transaction, and its id
                // is passed as a one-item enumerator to the thaw call.
                AcDs.LayerTableRecord aLayer = context.Transaction.GetObject(layer.TheLayer.Id, AcDb.OpenMode.ForWrite) as AcDs.LayerTableRecord;

                List<AcDb.ObjectId> ids = new List<AcDb.ObjectId> { aLayer.Id };

                TheViewport.ThawLayersInViewport(ids.GetEnumerator());
                this.TheViewport.RecordGraphicsModified(true);
                this.TheViewport.UpdateDisplay();

                TheViewport.DowngradeOpen();

                return this;
            }
        }

        /// <summary>   
        /// Get paper space to model space scale.
        /// </summary>
        /// <returns name="annotationScale">The scale factor.</returns>
        public string AnnotationScale
        {
            get
            {
                return TheViewport.AnnotationScale.Name;
            }
        }

        /// <summary>   
        /// Get the frozen layers in a viewport
        /// </summary>     
        /// <returns name="frozenLayers">The frozen layers.</returns>
        public IList<Layer> FrozenLayers
        {
            get
            {
                List<Layer> layers = new List<Layer>();

                using (var context = new DocumentContext(AcDatabase))
                {
                    foreach (var id in TheViewport.GetFrozenLayers())
                    {
                        // Ids that do not resolve to a layer record are skipped, so the list holds
                        // only layers that can be wrapped.
                        if (context.Transaction.GetObject(id, AcDb.OpenMode.ForRead) is AcDs.LayerTableRecord ltr)
                        {
                            layers.Add(new Layer(ltr));
                        }
                    }

                    return layers;
                }
            }
        }

        /// <summary>   
        /// Checks whether the viewport has a nonrectangular clipping boundary.
        /// </summary>     
        /// <returns>True if the viewport has a clipping boundary, false otherwise.</returns>
        public bool HasClippingBoundary
        {
            get
            {
                return TheViewport.NonRectClipOn;
            }
        }

        /// <summary>   
        /// Checks whether the viewport is associated with a model view.
        /// </summary>     
        /// <returns>True if the viewport is associated with a model view, false otherwise.</returns>
        public bool IsLinkedToSheetView
        {
            get
            {
                return TheViewport.LinkedToSheetView;
            }
        }

        /// <summary>   
        /// Checks whether the viewport is locked.
        /// </summary>     
        /// <returns>True if the viewport is locked, false otherwise.</returns>
        public bool IsLocked
        {
            get
            {
                return TheViewport.Locked;
            }
        }

        /// <summary>   
        /// Set the annotation scale of a viewport.
        /// </summary>      
        /// <param name="annotationScale">The scale factor.</param>
        /// <param name="syncScale">Whether to synchronize scale.</param>
        /// <returns name="viewport">AutoCAD Viewport</returns>
        public Viewport SetAnnotationScale(string annotationScale, bool syncScale = true)
        {
            ArgumentException.ThrowIfNullOrWhiteSpace(annotationScale, nameof(annotationScale));

            var annotationScales = GetAnnotationScales();
            // With no annotation scales defined, the viewport is returned unchanged instead of
            // reporting the name as not found.
            if (annotationScales.Count <= 0)
            {
                return this;
            }

            // The match is exact and case-sensitive against the scale names in the drawing's scale
            // list. Only the first match is used.
            var theScale = annotationScales.FirstOrDefault(scale => scale.Name == annotationScale);
            if(theScale is null)
            {
                throw new InvalidOperationException(string.Format(Resources.Resources.VIEWPORT_SETANNOTATIONSCALE_0_NOT_FOUND, annotationScale));
            }

            TheViewport.UpgradeOpen();
            TheViewport.AnnotationScale = theScale;
            // Syncing copies the annotation scale's ratio into the viewport's custom scale, so the
            // displayed zoom matches the annotation scale. Without it, only annotative objects
            // follow the new scale.
            if(syncScale)
            {
                TheViewport.CustomScale = theScale.Scale;
            }
            TheViewport.DowngradeOpen();

            return this;
        }

        /// <summary>
        /// Get annotation scales set in the scale list
        /// </summary>
        /// <returns>The scale list</returns>
        [IsVisibleInDynamoLibrary(false)]
        public static List<AcDs.AnnotationScale> GetAnnotationScales()
        {
            var annotationScales = new List<AcDs.AnnotationScale>();
            using (new DocumentContext(Document.Current.AcDocument))
            {
                // The scales come from the working database, not from this viewport's database.
                // This matters when more than one drawing is open.
                var contextCollection = HostApplicationServices.WorkingDatabase.ObjectContextManager;
                if (contextCollection is null)
                {
                    return annotationScales;
                }
                // The collection is filtered by type, so entries that are not annotation scales
                // are never returned.
                foreach (AcDs.ObjectContext context in contextCollection.GetContextCollection("ACDB_ANNOTATIONSCALES"))
                {
                    if (context is AcDs.AnnotationScale pScale)
                    {
                        annotationScales.Add(pScale);
                    }
                }
                return annotationScales;
            }
        }

        /// <summary>   
        /// Set the center point of a viewport.
        /// </summary>      
        /// <param name="centerPoint">The center point of viewport.</param>
        /// <returns name="viewport">AutoCAD Viewport</returns>
        public Viewport SetCenterPoint(Autodesk.DesignScript.Geometry.Point centerPoint)
        {
            ArgumentNullException.ThrowIfNull(centerPoint, nameof(centerPoint));

            TheViewport.UpgradeOpen();
            TheViewport.CenterPoint = centerPoint.ToAc();
            TheViewport.DowngradeOpen();

            return this;
        }

        /// <summary>   
        /// Set the scale of a viewport.
        /// </summary>      
        /// <param name="scale">The scale ratio.</param>
        /// <returns name="viewport">AutoCAD Viewport</returns>
        public Viewport SetScale(double scale)
        {
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(scale, 0, nameof(scale));

            TheViewport.UpgradeOpen();
            TheViewport.CustomScale = Math.Abs(scale);
            TheViewport.DowngradeOpen();

            return this;
        }

        /// <summary>   
        /// Set the height of a viewport.
        /// </summary>      
        /// <param name="height">The Height.</param>
        /// <returns name="viewport">AutoCAD Viewport</returns>
        public Viewport SetHeight(double height)
        {
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(height, 0, nameof(height));

            TheViewport.UpgradeOpen();
            TheViewport.Height = Math.Abs(height);
            TheViewport.DowngradeOpen();

            return this;
        }

        /// <summary>   
        /// Set whether the viewport is locked
        /// </summary>      
        /// <param name="locked">Whether the viewport is locked</param>
        /// <returns name="viewport">AutoCAD Viewport</returns>
        public Viewport SetLocked(bool locked)
        {
            TheViewport.UpgradeOpen();
            TheViewport.Locked = locked;
            TheViewport.DowngradeOpen();
            return this;
        }

        /// <summary>   
        /// Set the target point of a viewport.
        /// </summary>      
        /// <param name="targetPoint">The target point of viewport.</param>
        /// <returns name="viewport">AutoCAD Viewport</returns>
        public Viewport SetTargetPoint(Autodesk.DesignScript.Geometry.Point targetPoint)
        {
            ArgumentNullException.ThrowIfNull(targetPoint, nameof(targetPoint));

            TheViewport.UpgradeOpen();
            TheViewport.ViewDirection = ACG.Vector3d.ZAxis;
            TheViewport.ViewTarget = targetPoint.ToAc();
            TheViewport.ViewCenter = ACG.Point2d.Origin;
            TheViewport.DowngradeOpen();

            return this;
        }

        /// <summary>   
        /// Set the twist angle of a viewport.
        /// </summary>      
        /// <param name="twistAngle">The rotation angle of viewport.</param>
        /// <returns name="viewport">AutoCAD Viewport</returns>
        public Viewport SetTwistAngle(double twistAngle)
        {
            TheViewport.UpgradeOpen();
            TheViewport.TwistAngle = twistAngle.ToRad();
            TheViewport.DowngradeOpen();

            return this;
        }

        /// <summary>   
        /// Set the width of a viewport.
        /// </summary>      
        /// <param name="width">The width.</param>
        /// <returns name="viewport">AutoCAD Viewport</returns>
        public Viewport SetWidth(double width)
        {
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(width, 0, nameof(width));

            TheViewport.UpgradeOpen();
            TheViewport.Width = Math.Abs(width);
            TheViewport.DowngradeOpen();

            return this;
        }
        #endregion

        /// <summary>
        /// Export AutoCAD Viewport to PolyCurve in Dynamo
        /// </summary>
        /// <returns name="polyCurve">PolyCurve in Dynamo</returns>
        [IsVisibleInDynamoLibrary(false)]
        protected override Autodesk.DesignScript.Geometry.Geometry DoExportGeometry()
        {
            // A rectangular viewport has no clip entity, so its outline is rebuilt from the centre
            // and the half sizes. For example, centre (10,5), width 4 and height 2 give corners
            // (8,4), (12,4), (12,6) and (8,6).
            if (!TheViewport.NonRectClipOn)
            {
                var width = TheViewport.Width / 2;
                var height = TheViewport.Height / 2;
                // Projecting onto the world XY plane drops Z, so the outline always lies at Z = 0.
                var pt2d = TheViewport.CenterPoint.Convert2d(new ACG.Plane(ACG.Point3d.Origin, ACG.Vector3d.XAxis, ACG.Vector3d.YAxis));
                var border1 = pt2d + new ACG.Vector2d(-width, -height);
                var border2 = pt2d + new ACG.Vector2d(width, -height);
                var border3 = pt2d + new ACG.Vector2d(width, height);
                var border4 = pt2d + new ACG.Vector2d(-width, height);

                // The first corner is repeated at the end to close the outline while the closed
                // flag stays false.
                return Autodesk.DesignScript.Geometry.PolyCurve.ByPoints(new[] { border1.ToDyn(), border2.ToDyn(), border3.ToDyn(), border4.ToDyn(), border1.ToDyn() }, false);
            }
            else
            {
                var tid = TheViewport.NonRectClipEntityId;
                using var ctx = new DocumentContext(this.TheViewport.Database);
                var t = ctx.Transaction.GetObject(tid, AcDb.OpenMode.ForRead);
                // Only polylines and circles can be converted. Any other clip entity type raises
                // an error naming that type.
                switch (t)
                {
                    case AcDs.Polyline pl:
                        return AutoCADToDynamo.ToPolyCurve(pl);
                    case AcDs.Polyline2d pl2:
                        return AutoCADToDynamo.ToPolyCurve(pl2);
                    case AcDs.Polyline3d pl3:
                        return AutoCADToDynamo.ToPolyCurve(pl3);
                    case AcDs.Circle cir:
                        return AutoCADToDynamo.ToCircle(cir);
                    default:
                        throw new InvalidOperationException(string.Format(Resources.Resources.EXCEPTION_VIEWPORT_GEOMETRY_CONVERSION_NOT_SUPPORTED, t?.GetType().Name ?? "unknown"));
                }
            }
        }

        /// <summary>
        /// Check if a point is containd in the viewport
        /// </summary>
        internal bool ContainsPoint(ACG.Point3d point)
        {
            // Fast check overall extents firstly.
            var ext = TheViewport.GeometricExtents;
            if (point.X < ext.MinPoint.X || point.X > ext.MaxPoint.X ||
                point.Y < ext.MinPoint.Y || point.Y > ext.MaxPoint.Y)
                return false;

            // Rectangular viewport.
            if (!TheViewport.NonRectClipOn)
                return true;

            // Check non-rectangular viewport timely.
            var tid = TheViewport.NonRectClipEntityId;
            // A non-rectangular flag with no clip entity is treated as not containing the point.
            if (tid.IsNull)
                return false;

            using var ctx = new DocumentContext(this.TheViewport.Database);
            var t = ctx.Transaction.GetObject(TheViewport.NonRectClipEntityId, AcDb.OpenMode.ForRead);
            switch (t)
            {
                case AcDs.Region reg:
                    return CheckRegionContainment(reg, point);
                case AcDs.Curve curve:
                    return CheckCurveContainment(curve, point);
                // A face is turned into a temporary polyline that is disposed here once the
                // containment test is done.
                case AcDs.Face fc:
                    using (var boundry = fc.ToPolyline())
                    {
                        return CheckCurveContainment(boundry, point);
                    }
                default:
                    break;
            }

            return false;
        }

        private static bool CheckRegionContainment(AcDs.Region region, ACG.Point3d point)
        {
            using var brep = new Brep(region);
            brep.GetPointContainment(point, out var containment);
            // Points on the boundary count as inside, which matches the inclusive extents check
            // above.
            return containment == PointContainment.Inside || containment == PointContainment.OnBoundary;
        }

        private static bool CheckCurveContainment(AcDs.Curve curve, ACG.Point3d point)
        {
            // The clip curve is wrapped in a collection only to build a region. The caller still
            // owns the curve itself.
            var curves = new AcDs.DBObjectCollection();
            curves.Add(curve);
            var cols = AcDs.Region.CreateFromCurves(curves);

            try
            {
                // An open curve or one that cannot form a region yields no regions. Only the first
                // region is tested.
                if (cols.Count > 0 && cols[0] is AcDs.Region region)
                {
                    return CheckRegionContainment(region, point);
                }

                return false;
            }
            finally
            {
                // Every region created here is disposed, including unused ones and the tested one,
                // whether the test returns or throws.
                foreach (AcRt.DisposableWrapper dw in cols)
                {
                    dw.Dispose();
                }
            }
        }
    }
}
