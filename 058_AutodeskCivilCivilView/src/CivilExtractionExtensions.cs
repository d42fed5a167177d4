/*
 * Converts Civil 3D database objects into the Civ* export model: point groups, surfaces, sites,
 * feature lines, sample lines, pipe networks, assemblies, corridors with their baselines and
 * regions, feature-line maps and calculated corridor geometry. Each CreateCivilizedObject overload
 * except the sample-line ones gives its result a fresh GUID Key, its index, its parent item and
 * the shared ExportParameters, then copies header fields, handles and geometry. The Extract
 * overloads add heavier data to an object that CreateCivilizedObject already built, so they are
 * called second. Links between exported objects are stored as numeric handle values, and baselines
 * are identified by a string footprint instead.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.CVE.Data.Civil;
using Lanvitec.Math.Core;
using AcadDBObject = Autodesk.AutoCAD.DatabaseServices.DBObject;
using OpenMode = Autodesk.AutoCAD.DatabaseServices.OpenMode;
namespace Autodesk.Civil.CivilView;

/// <summary>
/// Stateless extension methods. The only data passed between calls travels through the returned
/// Civ* objects, the parent links and ExportParameters.LookupTable.
/// </summary>
public static class CivilExtractionExtensions
{
    //Extraction Helper functions
    #region pointGroup
    public static CivPointGroup CreateCivilizedObject(this PointGroup obj, CivilDocument civDoc, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        // The Key is a new random GUID on every call, so building the same point group twice gives
        // two different keys. UniqueHandle, which comes from the database handle, stays the same
        // across calls.
        var ret = new CivPointGroup();

        ret.Head.Name = obj.Name;
        // If Description throws, the error is swallowed and Head.Description keeps its default.
        // The rest of the header is still filled.
        try { ret.Head.Description = obj.Description; } catch { }
        ret.Head.UniqueHandle = obj.Handle.Value.ToString();

        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        ret.IsOutOfDate = obj.IsOutOfDate;

        //--Get the boundary bouding box and store it in the Civilized Object--
        var boundary = new Lanvitec.Math.Geometry3D.Boundary();
        try
        {
            // The bounding data comes from the group's CogoPoints, looked up one by one by point
            // number. GetObject opens each one for read, so this must run inside an active
            // transaction.
            uint[] pointNumbers = obj.GetPointNumbers();
            if (pointNumbers != null)
            {
                foreach (uint num in pointNumbers)
                {
                    var pnObjId = civDoc.CogoPoints.GetPointByPointNumber(num);
                    // The "as" cast gives null for an object that is not a CogoPoint. Such objects
                    // are skipped and do not affect the boundary.
                    var cgPoint = pnObjId.GetObject(OpenMode.ForRead) as CogoPoint;
                    if (cgPoint != null)
                    {
                        boundary.Apply(cgPoint.Location.X, cgPoint.Location.Y, cgPoint.Location.Z);
                    }
                }
            }

            // A group with no point numbers still gets an attached Boundary, but nothing has been
            // applied to it.
            ret.Boundary = boundary;
        }
        catch
        {
            // Any exception while reading points makes the whole method return null, even though
            // the header was already filled. Callers must handle a null result.
            return null;
        }

        return ret;
    }
    /// <summary>
    /// Appends one CivPoint for each CogoPoint in the group to civObj.Points. It returns false only
    /// when the group gives no point-number array. Nothing clears the list first, so a second call
    /// on the same civObj adds every point again.
    /// </summary>
    public static bool Extract(this PointGroup obj, CivilDocument doc, CivPointGroup civObj, ExportParameters parameters)
    {
        //--Get all the points from the point group--
        uint[] nums = obj.GetPointNumbers();
        // An empty array is not the same as null. With an empty array the loop does nothing and
        // the method returns true.
        if (nums == null) return false;

        foreach (uint num in nums)
        {
            //--Get the Cogo Point--
            var pnObjId = doc.CogoPoints.GetPointByPointNumber(num);
            // There is no try/catch here, unlike CreateCivilizedObject. A failed lookup or open
            // goes straight up to the caller.
            var cgPoint = pnObjId.GetObject(OpenMode.ForRead) as CogoPoint;

            if (cgPoint == null) continue;

            double x = cgPoint.Location.X;
            double y = cgPoint.Location.Y;
            double z = cgPoint.Location.Z;
            // PointNumber is cast to int, so any point number above int.MaxValue wraps to a
            // negative value. Location is copied component by component into a Vec3D.
            civObj.Points.Add(new CivPoint(cgPoint.PointName, cgPoint.RawDescription, (int)cgPoint.PointNumber, cgPoint.MarkerRotation, new Vec3D(x, y, z)));
        }
        return true;
    }
    #endregion

    #region surface
    /// <summary>
    /// Copies the header and the folder handle of a surface. Triangulation and other geometry are
    /// not read here. Extract adds the material and style afterwards.
    /// </summary>
    public static CivSurface CreateCivilizedObject(this Surface obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivSurface();

        ret.Head.Name = obj.Name;
        ret.Head.DisplayName = obj.DisplayName;
        ret.Head.Description = obj.Description;

        ret.Head.LayerName = obj.Layer;

        ret.Head.UniqueHandle = obj.Handle.Value.ToString();
        // FolderHandle is the handle of the object's FolderId, turned into a string in the same
        // way as UniqueHandle.
        ret.Head.FolderHandle = obj.FolderId.Handle.Value.ToString();

        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        ret.IsOutOfDate = obj.IsOutOfDate;
        // The out-of-date and reference flags are copied as they are. They do not stop the export.
        ret.IsReferenceObject = obj.IsReferenceObject;

        return ret;
    }
    /// <summary>
    /// Adds only the material and style name to a CivSurface built earlier. The method always
    /// returns true.
    /// </summary>
    public static bool Extract(this Surface obj, CivSurface civObj)
    {
        civObj.Material = obj.Material;
        civObj.StyleName = obj.StyleName;
        return true;
    }
    #endregion

    #region Sites

    /// <summary>
    /// Besides the header, records the handles of the site's alignments and parcels as numeric
    /// Handle.Value entries. The header handle, by contrast, is stored as a string. This lets later
    /// code match them against other exported objects.
    /// </summary>
    public static CivSite CreateCivilizedObject(this Site obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivSite();

        ret.Head.Name = obj.Name;
        ret.Head.DisplayName = obj.DisplayName;
        ret.Head.Description = obj.Description;

        ret.Head.LayerName = obj.Layer;

        ret.Head.UniqueHandle = obj.Handle.Value.ToString();

        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        //--Get the associated alignment Id's--
        var alignments = obj.GetAlignmentIds();
        // Loops by index over the ObjectIdCollection. Handles are appended in the order the site
        // returns them.
        for (int i = 0; i < alignments.Count; i++)
        {
            ret.AlignmentHandles.Add(alignments[i].Handle.Value);
        }

        //--Get the associated parcel Id's--
        var parcels = obj.GetParcelIds();
        for (int i = 0; i < parcels.Count; i++)
        {
            ret.ParcelHandles.Add(parcels[i].Handle.Value);
        }

        return ret;

    }
    #endregion

    #region Sites: Feature Lines
    /// <summary>
    /// Builds a site feature line with its header and, when the feature line reports bounds, a
    /// boundary made from the two corners of its extents.
    /// </summary>
    public static CivSiteFeatureline CreateCivilizedObject(this FeatureLine obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivSiteFeatureline();

        ret.Head.Name = obj.Name;
        ret.Head.DisplayName = obj.DisplayName;
        ret.Head.Description = obj.Description;

        ret.Head.LayerName = obj.Layer;

        ret.Head.UniqueHandle = obj.Handle.Value.ToString();

        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        //--Get the boundary info--
        if (obj.Bounds != null)
        {
            var boundary = new Lanvitec.Math.Geometry3D.Boundary();

            // Only the min and max corners go into the boundary. It therefore describes the
            // axis-aligned extents and says nothing about the line's own vertices.
            boundary.Apply(obj.Bounds.Value.MinPoint.X, obj.Bounds.Value.MinPoint.Y, obj.Bounds.Value.MinPoint.Z);
            boundary.Apply(obj.Bounds.Value.MaxPoint.X, obj.Bounds.Value.MaxPoint.Y, obj.Bounds.Value.MaxPoint.Z);
            ret.Boundary = boundary;
        }

        return ret;
    }
    /// <summary>
    /// Copies summary values (counts, 2D/3D length, elevation and grade limits) and then the
    /// elevation points. The summary is stored even when no points come back, and the method always
    /// returns true.
    /// </summary>
    public static bool Extract(this FeatureLine obj, CivSiteFeatureline civObj, ExportParameters parameters)
    {
        civObj.ElevationPointsCount = obj.ElevationPointsCount;
        civObj.PiPointsCount = obj.PIPointsCount;
        civObj.Length2D = obj.Length2D;
        civObj.Length3D = obj.Length3D;

        civObj.MaxElevation = obj.MaxElevation;
        civObj.MinElevation = obj.MinElevation;
        civObj.MaxGrade = obj.MaxGrade;
        civObj.MinGrade = obj.MinGrade;

        // Only FeatureLinePointType.ElevationPoint is asked for. PI points are counted in
        // PiPointsCount but their coordinates are not exported.
        var fPoints = obj.GetPoints(FeatureLinePointType.ElevationPoint);
        if (fPoints == null) return true;
        foreach (Autodesk.AutoCAD.Geometry.Point3d fPt in fPoints)
        {
            civObj.Points.Add(new Vec3D(fPt.X, fPt.Y, fPt.Z));
        }

        return true;
    }
    #endregion

    #region SampleLines
    /// <summary>
    /// Sample-line groups and sample lines are built through constructors. They get no GUID Key,
    /// parent or ExportParameters here, so the caller has to link them.
    /// </summary>
    public static CivSamplelineGroup CreateCivilizedObject(this SampleLineGroup obj, int index)
    {
        return new CivSamplelineGroup(index, obj.Name, obj.DisplayName, obj.Description);
    }

    /// <summary>
    /// Copies the station of the sample line and every vertex location, in the order the vertex
    /// collection lists them.
    /// </summary>
    public static CivSampleline CreateCivilizedObject(this SampleLine obj, int index, ExportParameters parameters)
    {
        var readObj = new CivSampleline(index, obj.Name, obj.DisplayName, obj.Description, obj.Station);
        var vertices = obj.Vertices;
        foreach (SampleLineVertex vert in vertices)
        {
            readObj.Vertices.Add(new Vec3D(vert.Location.X, vert.Location.Y, vert.Location.Z));
        }
        return readObj;
    }
    #endregion

    #region Pipes

    /// <summary>
    /// Builds a pipe network with its header, its folder handle and an optional boundary from its
    /// bounds. The pipes and structures are exported separately by the Pipe and Structure overloads
    /// below.
    /// </summary>
    public static CivPipeNetwork CreateCivilizedObject(this Network obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivPipeNetwork();

        ret.Head.Name = obj.Name;
        ret.Head.DisplayName = obj.DisplayName;
        ret.Head.Description = obj.Description;

        ret.Head.LayerName = obj.Layer;

        ret.Head.UniqueHandle = obj.Handle.Value.ToString();
        ret.Head.FolderHandle = obj.FolderId.Handle.Value.ToString();

        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        // Bounds is nullable. Without a value, ret.Boundary is left unset rather than set to an
        // empty boundary.
        var boundsNullable = obj.Bounds;
        if (boundsNullable != null)
        {
            var boundsVal = boundsNullable.Value;

            var boundary = new Lanvitec.Math.Geometry3D.Boundary();
            boundary.Apply(boundsVal.MinPoint.X, boundsVal.MinPoint.Y, boundsVal.MinPoint.Z);
            boundary.Apply(boundsVal.MaxPoint.X, boundsVal.MaxPoint.Y, boundsVal.MaxPoint.Z);

            ret.Boundary = boundary;
        }

        return ret;
    }

    /// <summary>
    /// UniqueHandle comes from the caller's uniqueId argument and not from obj.Handle, so the
    /// caller decides how pipes are identified.
    /// </summary>
    public static CivPipe CreateCivilizedObject(this Pipe obj, CivItem parent, int elementIndex, string uniqueId, ExportParameters parameters)
    {
        var ret = new CivPipe();

        ret.Head.Name = obj.Name;
        ret.Head.DisplayName = obj.DisplayName;
        ret.Head.Description = obj.Description;

        ret.Head.LayerName = obj.Layer;

        ret.Head.UniqueHandle = uniqueId;

        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        #region _____________________BAMS PROPERTIES_________________
        ret.PartDescription = obj.PartDescription;
        ret.PartSizeName = obj.PartSizeName;
        ret.PartSubType = obj.PartSubType;

        // The start and end structures are kept as raw handle values. This lets a pipe be matched
        // with the CivPipeStructure entries that record the same handles.
        ret.StartStructureHandle = obj.StartStructureId.Handle.Value;
        ret.EndStructureHandle = obj.EndStructureId.Handle.Value;

        ret.Bearing = obj.Bearing;
        ret.Radius = obj.Radius;
        ret.Slope = obj.Slope;
        ret.InnerDiameterOrWidth = obj.InnerDiameterOrWidth;
        ret.InnerHeight = obj.InnerHeight;
        ret.OuterDiameterOrWidth = obj.OuterDiameterOrWidth;
        ret.OuterHeight = obj.OuterHeight;

        ret.MinimumCover = obj.MinimumCover;
        ret.MaximumCover = obj.MaximumCover;
        ret.Length2DCenterToCenter = obj.Length2DCenterToCenter;
        ret.Length3DCenterToCenter = obj.Length3DCenterToCenter;
        ret.Length2DToInsideEdge = obj.Length2DToInsideEdge;
        ret.Length3DToInsideEdge = obj.Length3DToInsideEdge;

        // Civilize maps each Civil 3D enum to the matching value in the export model.
        ret.HoldOnResizeType = obj.HoldOnResizeType.Civilize();
        ret.SubEntityType = obj.SubEntityType.Civilize();
        ret.FlowDirection = obj.FlowDirection.Civilize();
        ret.FlowDirectionMethod = obj.FlowDirectionMethod.Civilize();
        ret.CrossSectionalShape = obj.CrossSectionalShape.Civilize();

        ret.EnergyGradeLineUp = obj.EnergyGradeLineUp;
        ret.EnergyGradeLineDown = obj.EnergyGradeLineDown;
        ret.HydraulicGradeLineUp = obj.HydraulicGradeLineUp;
        ret.HydraulicGradeLineDown = obj.HydraulicGradeLineDown;
        // Start and end points are copied into Vec3D values, with the same axes and no transform.
        ret.StartPoint = new Vec3D(obj.StartPoint.X, obj.StartPoint.Y, obj.StartPoint.Z);
        ret.EndPoint = new Vec3D(obj.EndPoint.X, obj.EndPoint.Y, obj.EndPoint.Z);
        #endregion
        return ret;
    }

    /// <summary>
    /// Structure properties are read one at a time, each in its own try/catch. If one accessor
    /// throws, only that field keeps its default and the rest still fill. BoundingShape and
    /// Position are read outside any try, so a failure there ends the method.
    /// </summary>
    public static CivPipeStructure CreateCivilizedObject(this Structure obj, CivItem parent, int elementIndex, string uniqueId, ExportParameters parameters)
    {
        var ret = new CivPipeStructure();

        // These two reads and the key fields are unprotected. An exception here means no object is
        // returned.
        ret.BoundingShape = obj.BoundingShape.Civilize();
        ret.Position = new Vec3D(obj.Position.X, obj.Position.Y, obj.Position.Z);

        ret.Head.UniqueHandle = uniqueId;

        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        #region _____________________BAMS PROPERTIES_________________
        try { ret.Head.Name = obj.Name; }
        catch { }
        try { ret.Head.DisplayName = obj.DisplayName; }
        catch { }
        try { ret.Head.Description = obj.Description; }
        catch { }
        try { ret.Head.LayerName = obj.Layer; }
        catch { }
        try { ret.Cover = obj.Cover; }
        catch { }
        try { ret.Frame = obj.Frame; }
        catch { }
        try { ret.Grate = obj.Grate; }
        catch { }
        try { ret.ConnectedPartCount = obj.ConnectedPartCount; }
        catch { }
        try { ret.ConnectedPipesCount = obj.ConnectedPipesCount; }
        catch { }
        // NetworkId's handle links the structure back to the CivPipeNetwork whose UniqueHandle
        // string holds the same value.
        try { ret.PipeNetworkHandle = obj.NetworkId.Handle.Value; }
        catch { }
        try { ret.NetworkName = obj.NetworkName; }
        catch { }
        try { ret.Material = obj.Material; }
        catch { }
        try { ret.PartDefHandle = ((AcadDBObject)obj).Handle.Value; }
        catch { }
        try { ret.PartDescription = obj.PartDescription; }
        catch { }
        try { ret.PartSizeName = obj.PartSizeName; }
        catch { }
        try { ret.PartSubType = obj.PartSubType; }
        catch { }
        try { ret.Rotation = obj.Rotation; }
        catch { }
        try { ret.Height = obj.Height; }
        catch { }
        try { ret.FrameHeight = obj.FrameHeight; }
        catch { }
        try { ret.FrameDiameter = obj.FrameDiameter; }
        catch { }
        try { ret.WallThickness = obj.WallThickness; }
        catch { }
        try { ret.FloorThickness = obj.FloorThickness; }
        catch { }
        try { ret.ConeHeight = obj.ConeHeight; }
        catch { }
        // RimElevation, RimToSumpHeight, SumpDepth, SumpElevation, InnerDiameterOrWidth and
        // InnerLength are nullable. Calling .Value on an empty one throws, the catch swallows it,
        // and the field keeps its default.
        try { ret.RimElevation = obj.RimElevation.Value; }
        catch { }
        try { ret.RimToSumpHeight = obj.RimToSumpHeight.Value; }
        catch { }
        try { ret.SumpDepth = obj.SumpDepth.Value; }
        catch { }
        try { ret.SumpElevation = obj.SumpElevation.Value; }
        catch { }
        try { ret.BarrelPipeClearance = obj.BarrelPipeClearance; }
        catch { }
        try { ret.DiameterOrWidth = obj.DiameterOrWidth; }
        catch { }
        try { ret.InnerDiameterOrWidth = obj.InnerDiameterOrWidth.Value; }
        catch { }
        try { ret.Length = obj.Length; }
        catch { }
        try { ret.InnerLength = obj.InnerLength.Value; }
        catch { }
        try { ret.PartType = obj.PartType.Civilize(); }
        catch { }

        #endregion
        return ret;
    }
    #endregion

    #region Corridors
    #region Assembly
    /// <summary>
    /// Copies the header of an assembly and its code set style name, then each offset baseline name
    /// in the order returned.
    /// </summary>
    public static CivAssembly CreateCivilizedObject(this Autodesk.Civil.DatabaseServices.Assembly obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivAssembly();
        ret.Head.Name = obj.Name;
        ret.Head.DisplayName = obj.DisplayName;
        ret.Head.Description = obj.Description;
        ret.Head.LayerName = obj.Layer;
        ret.Head.UniqueHandle = obj.Handle.Value.ToString();
        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        ret.CodeSetStyleName = obj.CodeSetStyleName;

        var set = obj.GetOffsetBaselineNames();
        foreach (string name in set)
        {
            ret.OffsetBaselineNames.Add(name);
        }

        return ret;
    }
    /// <summary>
    /// The values that come before the try blocks are read without protection, so a failure there
    /// ends the method. The geometry generator's names and the offsets are read inside try blocks,
    /// so a failure there only leaves that field at its default.
    /// </summary>
    public static CivSubassembly CreateCivilizedObject(this Autodesk.Civil.DatabaseServices.Subassembly obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivSubassembly();
        ret.Head.Name = obj.Name;
        ret.Head.DisplayName = obj.DisplayName;
        ret.Head.Description = obj.Description;
        ret.Head.LayerName = obj.Layer;
        ret.Head.UniqueHandle = obj.Handle.Value.ToString();
        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        // The hook, the owning assembly and the subassembly are linked through raw handle values.
        ret.SubassemblyHookToHandle = obj.SubassemblyHookTo.Handle.Value;
        ret.HasParentAssembly = obj.HasParentAssembly;
        ret.AssemblyHandle = obj.AssemblyId.Handle.Value;
        ret.CodeSetStyleName = obj.CodeSetStyleName;
        ret.IsDynamic = obj.IsDynamic;
        ret.UseEmbeddedProject = obj.UseEmbeddedProject;
        ret.DefaultLoopInLayoutMode = obj.DefaultLoopInLayoutMode;
        ret.DefaultLoopOffsetInLayoutMode = obj.DefaultLoopOffsetInLayoutMode;
        ret.GeometryGenerateMode = obj.GeometryGenerator.GeometryGenerateMode.Civilize();
        // Only the number of bool, double, long and string parameters is exported. The parameter
        // values themselves are not copied.
        ret.ParamsBoolCount = obj.ParamsBool.Count;
        ret.ParamsDoubleCount = obj.ParamsDouble.Count;
        ret.ParamsLongCount = obj.ParamsLong.Count;
        ret.ParamsStringCount = obj.ParamsString.Count;
        try { ret.MacroOrClassName = obj.GeometryGenerator.MacroOrClassName; }
        catch { }
        try { ret.ProjectOrAssemblyName = obj.GeometryGenerator.ProjectOrAssemblyName; }
        catch { }
        try { ret.AttachedToOffsetAssembly = obj.AttachedToOffsetAssembly; }
        catch { }
        // Only X and Y of each offset are kept, in a Vec2D.
        try { ret.OffsetToAssembly = new Vec2D(obj.OffsetToAssembly.X, obj.OffsetToAssembly.Y); }
        catch { }
        try { ret.OffsetToBaseline = new Vec2D(obj.OffsetToParentAssembly.X, obj.OffsetToParentAssembly.Y); }
        catch { }

        return ret;
    }

    /// <summary>
    /// A corridor link has no header. Its Key, parent and index identify it, and its codes are
    /// copied as strings.
    /// </summary>
    public static CivSubassemblyLink CreateCivilizedObject(this Autodesk.Civil.DatabaseServices.Link obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivSubassemblyLink();
        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        ret.IsHidden = obj.IsHidden;
        // The codes collection is disposed when the using block ends. Each code is copied into
        // ret.Codes by index before that happens.
        using (var codes = obj.Codes)
        {
            int numCodes = codes.Count;
            for (int i = 0; i < numCodes; i++)
            {
                ret.Codes.Add(codes[i]);
            }
        }

        return ret;
    }

    /// <summary>
    /// Soe packs station, offset and elevation into the X, Y and Z of a Vec3D. The value 12+50, 3.5
    /// m, 101.2 m becomes (1250, 3.5, 101.2). PointIndex is the Index of the point within its
    /// subassembly.
    /// </summary>
    public static CivSubassemblyPoint CreateCivilizedObject(this Autodesk.Civil.DatabaseServices.Point obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivSubassemblyPoint();
        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        ret.IsHidden = obj.IsHidden;
        ret.IsLoopPoint = obj.IsLoopPoint;
        ret.PointIndex = obj.Index;
        ret.Soe = new Vec3D(obj.Station, obj.Offset, obj.Elevation);
        using (var codes = obj.Codes)
        {
            int numCodes = codes.Count;
            for (int i = 0; i < numCodes; i++)
            {
                ret.Codes.Add(codes[i]);
            }
        }

        return ret;
    }

    /// <summary>
    /// Same pattern as links and points. ShapeIndex records obj.Index, and the codes are copied
    /// before the collection is disposed.
    /// </summary>
    public static CivSubassemblyShape CreateCivilizedObject(this Autodesk.Civil.DatabaseServices.Shape obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivSubassemblyShape();
        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        ret.IsHidden = obj.IsHidden;
        ret.ShapeIndex = obj.Index;
        using (var codes = obj.Codes)
        {
            int numCodes = codes.Count;
            for (int i = 0; i < numCodes; i++)
            {
                ret.Codes.Add(codes[i]);
            }
        }

        return ret;
    }

    /// <summary>
    /// Builds a corridor with its header, its settings, its feature-line code list, a count of
    /// applied assemblies over all baselines, and an optional boundary from its bounds.
    /// </summary>
    public static CivCorridor CreateCivilizedObject(this Autodesk.Civil.DatabaseServices.Corridor obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivCorridor();
        ret.Head.Name = obj.Name;
        ret.Head.DisplayName = obj.DisplayName;
        ret.Head.Description = obj.Description;
        ret.Head.LayerName = obj.Layer;
        ret.Head.UniqueHandle = obj.Handle.Value.ToString();
        ret.Head.FolderHandle = obj.FolderId.Handle.Value.ToString();
        ret.Key = System.Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        ret.IsOutOfDate = obj.IsOutOfDate;
        ret.IsReferenceObject = obj.IsReferenceObject;

        ret.RebuildAutomatic = obj.RebuildAutomatic;
        ret.MaximumTriangleSideLength = obj.MaximumTriangleSideLength;
        ret.CodeSetStyleName = obj.CodeSetStyleName;

        var codes = obj.FeatureLineCodeInfos;
        foreach (FeatureLineCodeInfo code in codes)
        {
            // Every code entry is stored with isDrawn set to true. The code does not read any
            // drawn state from the API.
            bool isDrawn = true;
            ret.FeaturelineCodeInfo.Add(new CivFeaturelineCodeInfo(code.CodeName, code.IsConnected, isDrawn));
        }

        // HasBaselines is set only when baselines exist. Otherwise it keeps its default.
        if (obj.Baselines.Count > 0)
        {
            ret.HasBaselines = true;
            foreach (Baseline baseline in obj.Baselines)
            {
                foreach (BaselineRegion region in baseline.BaselineRegions)
                {
                    // The count adds up the applied assemblies of every region of every baseline.
                    // Two baselines whose regions hold 3+2 and 4 assemblies give 9.
                    ret.NumAppliedAssemblies += region.AppliedAssemblies.Count;
                }
            }
        }

        //--Get the boundary info--
        if (obj.Bounds != null)
        {
            var boundary = new Lanvitec.Math.Geometry3D.Boundary();

            boundary.Apply(obj.Bounds.Value.MinPoint.X, obj.Bounds.Value.MinPoint.Y, obj.Bounds.Value.MinPoint.Z);
            boundary.Apply(obj.Bounds.Value.MaxPoint.X, obj.Bounds.Value.MaxPoint.Y, obj.Bounds.Value.MaxPoint.Z);
            ret.Boundary = boundary;
        }

        return ret;
    }

    /// <summary>
    /// Builds a string identity for a baseline from several parts joined with no separators: the
    /// corridor handle, the baseline type name, the start and end stations, and every sorted
    /// station. Baselines and applied subassemblies both use it, so a subassembly's
    /// BaselineHookedToHandle equals the UniqueHandle of the baseline it hooks to.
    /// </summary>
    public static string CreateBaselineUniqueFootprint(BaseBaseline obj)
    {
        var sb = new StringBuilder();
        sb.Append(obj.CorridorId.Handle.ToString());
        sb.Append(obj.BaselineType.ToString());
        // The "R" round-trip format keeps full double precision, so stations that differ by tiny
        // amounts still give different strings. The invariant culture keeps "." as the decimal
        // mark in every locale. Start 0 and end 250.5 append "0250.5".
        sb.Append(String.Format(CultureInfo.InvariantCulture, "{0:R}{1:R}", obj.StartStation, obj.EndStation));

        var list = obj.SortedStations();
        for (int i = 0; i < list.Length; i++)
        {
            // The stations are appended one after another with no separator. Stations 0, 125 and
            // 250.5 add "0125250.5".
            sb.Append(String.Format(CultureInfo.InvariantCulture, "{0:R}", list[i]));
        }

        return sb.ToString();
    }

    /// <summary>
    /// Builds a main corridor baseline. Its stations are stored, and each station is sampled for
    /// world coordinates, direction and applied assembly. Coordinates, Directions and
    /// AssemblyHandles all line up with Stations, so index i in each list refers to the same
    /// station.
    /// </summary>
    public static CivCorridorBaseline CreateCivilizedObject(this Autodesk.Civil.DatabaseServices.Baseline obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivCorridorBaseline();
        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        // NeedsProcessing is copied into IsProcessed as it is.
        ret.IsProcessed = obj.NeedsProcessing;
        ret.CorridorHandle = obj.CorridorId.Handle.Value;
        ret.StartStation = obj.StartStation;
        ret.EndStation = obj.EndStation;
        ret.BaselineType = obj.BaselineType.Civilize();
        // The alignment and profile handles are read only for baselines that are not feature-line
        // based. For a feature-line based baseline those fields keep their defaults.
        if (obj.IsFeatureLineBased() == false)
        {
            ret.AlignmentHandle = obj.AlignmentId.Handle.Value;
            ret.ProfileHandle = obj.ProfileId.Handle.Value;
        }

        //--Store the stations--
        foreach (var station in obj.SortedStations())
        {
            ret.Stations.Add(station);
        }

        //--Iterate though all the stations and get the coordinates and directions--
        ret.Head.UniqueHandle = CreateBaselineUniqueFootprint(obj);
        var boundary = new Lanvitec.Math.Geometry3D.Boundary();
        ret.Boundary = boundary;

        foreach (var station in ret.Stations)
        {
            // A station/offset/elevation point of (station, 0, 0) maps to the baseline's own
            // location at that station: zero offset and zero elevation change.
            Autodesk.AutoCAD.Geometry.Point3d soe = new Autodesk.AutoCAD.Geometry.Point3d(station, 0, 0);
            Autodesk.AutoCAD.Geometry.Point3d xyz = obj.StationOffsetElevationToXYZ(soe);
            Autodesk.AutoCAD.Geometry.Vector3d vec = obj.GetDirectionAtStation(station);

            Autodesk.Civil.DatabaseServices.AppliedAssembly appliedAssembly = obj.GetAppliedAssemblyAtStation(station);
            // GetAppliedAssemblyAtStation is called for every station without a null check. A
            // station with no applied assembly fails the whole call.
            ret.AssemblyHandles.Add(appliedAssembly.AssemblyId.Handle.Value);
            ret.Coordinates.Add(new Vec3D(xyz.X, xyz.Y, xyz.Z));
            ret.Directions.Add(new Vec3D(vec.X, vec.Y, vec.Z));

            // The boundary is fed only with points on the baseline at zero offset. It does not
            // include the corridor's side extents.
            boundary.Apply(xyz.X, xyz.Y, xyz.Z);
        }

        return ret;
    }

    /// <summary>
    /// Works like the main-baseline overload, without the assembly handles. It adds StationOnMain,
    /// which pairs each offset-baseline station with the matching station on the main baseline.
    /// </summary>
    public static CivCorridorOffsetBaseline CreateCivilizedObject(this Autodesk.Civil.DatabaseServices.OffsetBaseline obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivCorridorOffsetBaseline();
        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        ret.CorridorHandle = obj.CorridorId.Handle.Value;
        ret.StartStation = obj.StartStation;
        ret.EndStation = obj.EndStation;
        if (obj.IsFeatureLineBased() == false)
        {
            ret.AlignmentHandle = obj.AlignmentId.Handle.Value;
            ret.ProfileHandle = obj.ProfileId.Handle.Value;
        }

        //--Record the overall station mapping--
        ret.StartStationOnMain = obj.StartStation;
        ret.EndStationOnMain = obj.EndStation;

        ret.BaselineType = obj.BaselineType.Civilize();

        //--Store the stations--
        foreach (var station in obj.SortedStations())
        {
            ret.Stations.Add(station);
        }

        for (int i = 0; i < ret.Stations.Count; i++)
        {
            // Each entry is keyed by an offset station and holds the value from
            // OffsetBaselineStationToMainBaselineStation, so lookups go from offset station to
            // main station.
            ret.StationOnMain.Add(ret.Stations[i], obj.OffsetBaselineStationToMainBaselineStation(ret.Stations[i]));
        }

        //--Iterate though all the stations and get the coordinates and directions--
        ret.Head.UniqueHandle = CreateBaselineUniqueFootprint(obj);
        var boundary = new Lanvitec.Math.Geometry3D.Boundary();
        ret.Boundary = boundary;

        foreach (var station in ret.Stations)
        {
            Autodesk.AutoCAD.Geometry.Point3d soe = new Autodesk.AutoCAD.Geometry.Point3d(station, 0, 0);
            Autodesk.AutoCAD.Geometry.Point3d xyz = obj.StationOffsetElevationToXYZ(soe);
            Autodesk.AutoCAD.Geometry.Vector3d vec = obj.GetDirectionAtStation(station);

            ret.Coordinates.Add(new Vec3D(xyz.X, xyz.Y, xyz.Z));
            ret.Directions.Add(new Vec3D(vec.X, vec.Y, vec.Z));

            boundary.Apply(xyz.X, xyz.Y, xyz.Z);
        }

        return ret;
    }
    #endregion

    #region BaselineRegion
    /// <summary>
    /// Copies a region's station range, its owning assembly and corridor handles, its sorted
    /// stations and its additional stations. The two station lists are stored separately.
    /// </summary>
    public static CivCorridorBaselineRegion CreateCivilizedObject(this BaselineRegion obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivCorridorBaselineRegion();
        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        ret.IsProcessed = obj.NeedsProcessing;
        ret.AssemblyHandle = obj.AssemblyId.Handle.Value;
        ret.CorridorHandle = obj.CorridorId.Handle.Value;
        ret.StartStation = obj.StartStation;
        ret.EndStation = obj.EndStation;
        //--Store the stations--
        foreach (var station in obj.SortedStations())
        {
            ret.Stations.Add(station);
        }
        foreach (var station in obj.AdditionalStations())
        {
            ret.AdditionalStations.Add(station);
        }
        return ret;
    }
    #endregion

    #region FeatureLines
    /// <summary>
    /// Fills a caller-supplied collection instead of creating one. It reads the baseline type from
    /// offsetBaseline, so that parent must already have been built, with BaselineType set. Each
    /// feature-line map is built, added, registered in parameters.LookupTable and flagged as
    /// extracted.
    /// </summary>
    public static CivFeaturelineCollection CreateCivilizedObject(this BaselineFeatureLines obj, CivFeaturelineCollection collection, CivCorridorBaseline offsetBaseline, int index, ExportParameters parameters)
    {
        collection.Key = Guid.NewGuid().ToString();
        collection.Index = index;
        collection.Parent = offsetBaseline;
        collection.Parameters = parameters;

        collection.CorridorHandle = obj.CorridorId.Handle.Value;
        collection.IsMainBaseline = obj.IsMainBaseline;
        collection.OffsetAlignmentHandle = obj.OffsetAlignmentId.Handle.Value;
        // HardcodedOffsetBaselineName is read only when the parent baseline is of type Hardcoded.
        // For other types it keeps its default.
        if (offsetBaseline.BaselineType == CivCorridorBaselineType.Hardcoded)
        {
            collection.HardcodedOffsetBaselineName = obj.HardcodedOffsetBaselineName;
        }

        int mapIndex = 0;
        foreach (FeatureLineCollection map in obj.FeatureLineCollectionMap)
        {
            // The maps are numbered 0, 1, 2… by their position in FeatureLineCollectionMap. That
            // number becomes their Index, and the collection becomes their parent.
            var civMap = map.CreateCivilizedObject(collection, mapIndex, parameters);
            collection.Maps.Add(civMap);

            parameters.LookupTable.Add(civMap);
            civMap.ExportFlags.IsExtracted = true;

            mapIndex++;
        }

        return collection;
    }

    /// <summary>
    /// The same steps as the overload above, for an offset-baseline parent. The two differ only in
    /// the type of offsetBaseline, which becomes collection.Parent.
    /// </summary>
    public static CivFeaturelineCollection CreateCivilizedObject(this BaselineFeatureLines obj, CivFeaturelineCollection collection, CivCorridorOffsetBaseline offsetBaseline, int index, ExportParameters parameters)
    {
        collection.Key = Guid.NewGuid().ToString();
        collection.Index = index;
        collection.Parent = offsetBaseline;
        collection.Parameters = parameters;

        collection.CorridorHandle = obj.CorridorId.Handle.Value;
        collection.IsMainBaseline = obj.IsMainBaseline;
        collection.OffsetAlignmentHandle = obj.OffsetAlignmentId.Handle.Value;
        if (offsetBaseline.BaselineType == CivCorridorBaselineType.Hardcoded)
        {
            collection.HardcodedOffsetBaselineName = obj.HardcodedOffsetBaselineName;
        }
        int mapIndex = 0;
        foreach (FeatureLineCollection map in obj.FeatureLineCollectionMap)
        {
            var civMap = map.CreateCivilizedObject(collection, mapIndex, parameters);
            collection.Maps.Add(civMap);

            parameters.LookupTable.Add(civMap);
            civMap.ExportFlags.IsExtracted = true;

            mapIndex++;
        }

        return collection;
    }

    /// <summary>
    /// Turns one code's feature-line collection into a map. The map stores its code info with
    /// IsDrawn always true, then builds each corridor feature line. Each line is registered in the
    /// LookupTable and flagged as extracted, just as the map was by its caller.
    /// </summary>
    public static CivFeaturelineMap CreateCivilizedObject(this FeatureLineCollection obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivFeaturelineMap();
        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        ret.CorridorHandle = obj.CorridorId.Handle.Value;
        ret.CodeInfo.Code = obj.FeatureLineCodeInfo.CodeName;
        ret.CodeInfo.IsConnected = obj.FeatureLineCodeInfo.IsConnected;
        ret.CodeInfo.IsDrawn = true;

        int featureIndex = 0;
        foreach (CorridorFeatureLine ftLine in obj)
        {
            // The feature lines are numbered by their position in the collection, and the map
            // becomes their parent.
            var newObj = ftLine.CreateCivilizedObject(ret, featureIndex, parameters);
            ret.Featurelines.Add(newObj);
            parameters.LookupTable.Add(newObj);
            newObj.ExportFlags.IsExtracted = true;

            featureIndex++;
        }

        return ret;
    }

    /// <summary>
    /// Copies the code name, the corridor handle and every feature-line point: its break flag, its
    /// station and its world XYZ.
    /// </summary>
    public static CivFeatureline CreateCivilizedObject(this CorridorFeatureLine obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivFeatureline();
        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        ret.Code = obj.CodeName;
        ret.CorridorHandle = obj.CorridorId.Handle.Value;
        foreach (FeatureLinePoint point in obj.FeatureLinePoints)
        {
            ret.Points.Add(new CivFeaturelinePoint(point.IsBreak, point.Station, new Vec3D(point.XYZ.X, point.XYZ.Y, point.XYZ.Z)));
        }

        return ret;
    }
    #endregion

    #region AppliedAssemblies

    /// <summary>
    /// Only the assembly and corridor handles are exported. The applied subassemblies are built
    /// through their own overload.
    /// </summary>
    public static CivAppliedAssembly CreateCivilizedObject(this Autodesk.Civil.DatabaseServices.AppliedAssembly obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivAppliedAssembly();

        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        ret.AssemblyHandle = obj.AssemblyId.Handle.Value;
        ret.CorridorHandle = obj.CorridorId.Handle.Value;

        return ret;
    }

    public static CivAppliedSubassembly CreateCivilizedObject(this Autodesk.Civil.DatabaseServices.AppliedSubassembly obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivAppliedSubassembly();

        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        // This uses the baseline footprint rather than a handle. The value matches the
        // UniqueHandle of the CivCorridorBaseline or CivCorridorOffsetBaseline built from the same
        // hooked baseline.
        ret.BaselineHookedToHandle = CreateBaselineUniqueFootprint(obj.BaselineHookedTo);
        ret.SubassemblyHandle = obj.SubassemblyId.Handle.Value;
        ret.CorridorHandle = obj.CorridorId.Handle.Value;
        // The origin is kept as station, offset and elevation relative to the hooked baseline, not
        // as world coordinates.
        ret.OriginSoeToBaseline = new Vec3D(obj.OriginStationOffsetElevationToBaseline.X, obj.OriginStationOffsetElevationToBaseline.Y, obj.OriginStationOffsetElevationToBaseline.Z);

        return ret;
    }
    #endregion

    #region Calculated Geometry
    /// <summary>
    /// Copies the normals and the station/offset/elevation relative to both the subassembly and the
    /// baseline. It then turns the baseline-relative value into world coordinates for
    /// XyzFromBaseline.
    /// </summary>
    public static CivCalcPoint CreateCivilizedObject(this CalculatedPoint obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivCalcPoint();

        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        ret.CorridorHandle = obj.CorridorId.Handle.Value;
        ret.SubassemblyBelongedToHandle = obj.SubassemblyBelongedTo.SubassemblyId.Handle.Value;

        ret.NormalToSubassembly = new Vec3D(obj.NormalToSubassembly.X, obj.NormalToSubassembly.Y, obj.NormalToSubassembly.Z);
        ret.SoeToSubassembly = new Vec3D(obj.StationOffsetElevationToSubassembly.X, obj.StationOffsetElevationToSubassembly.Y, obj.StationOffsetElevationToSubassembly.Z);
        ret.NormalToBaseline = new Vec3D(obj.NormalToBaseline.X, obj.NormalToBaseline.Y, obj.NormalToBaseline.Z);
        ret.SoeToBaseline = new Vec3D(obj.StationOffsetElevationToBaseline.X, obj.StationOffsetElevationToBaseline.Y, obj.StationOffsetElevationToBaseline.Z);

        // The point is rebuilt from the Vec3D just stored, so XyzFromBaseline is computed from
        // exactly the values that are exported in SoeToBaseline.
        Autodesk.AutoCAD.Geometry.Point3d soe = new Autodesk.AutoCAD.Geometry.Point3d(ret.SoeToBaseline.X, ret.SoeToBaseline.Y, ret.SoeToBaseline.Z);
        // The conversion goes through the baseline that the owning subassembly hooks to, not
        // through the parent item.
        Autodesk.AutoCAD.Geometry.Point3d xyz = obj.SubassemblyBelongedTo.BaselineHookedTo.StationOffsetElevationToXYZ(soe);

        ret.XyzFromBaseline = new Vec3D(xyz.X, xyz.Y, xyz.Z);

        using (CorridorCodeCollection codes = obj.CorridorCodes)
        {
            int numCodes = codes.Count;
            for (int i = 0; i < numCodes; i++)
            {
                ret.Codes.Add(codes[i]);
            }
        }

        return ret;
    }
    /// <summary>
    /// Exports a calculated link with its corridor and subassembly handles, one CivCalcPoint per
    /// calculated point, and its codes.
    /// </summary>
    public static CivCalcLink CreateCivilizedObject(this CalculatedLink obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivCalcLink();

        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        ret.CorridorHandle = obj.CorridorId.Handle.Value;
        ret.SubassemblyBelongedToHandle = obj.SubassemblyBelongedTo.SubassemblyId.Handle.Value;

        // Reading obj.CalculatedPoints.Count in the loop condition queries the collection again on
        // every pass.
        for (int i = 0; i < obj.CalculatedPoints.Count; i++)
        {
            // Child points get the link as their parent, and their index within the link.
            // They are flagged as extracted but not added to the lookup table.
            var newObj = obj.CalculatedPoints[i].CreateCivilizedObject(ret, i, parameters);
            newObj.ExportFlags.IsExtracted = true;
            ret.Points.Add(newObj);
        }

        using (CorridorCodeCollection codes = obj.CorridorCodes)
        {
            int numCodes = codes.Count;
            for (int i = 0; i < numCodes; i++)
            {
                ret.Codes.Add(codes[i]);
            }
        }

        return ret;
    }
    /// <summary>
    /// Exports the shape's area, its owning subassembly and corridor handles, and its codes. The
    /// shape's outline points are not read here.
    /// </summary>
    public static CivCalcShape CreateCivilizedObject(this CalculatedShape obj, CivItem parent, int elementIndex, ExportParameters parameters)
    {
        var ret = new CivCalcShape();

        ret.Key = Guid.NewGuid().ToString();
        ret.Index = elementIndex;
        ret.Parent = parent;
        ret.Parameters = parameters;

        // Area is copied as the value Civil 3D reports. No units are converted.
        ret.Area = obj.Area;
        ret.SubassemblyBelongedToHandle = obj.SubassemblyBelongedTo.SubassemblyId.Handle.Value;
        ret.CorridorHandle = obj.CorridorId.Handle.Value;

        using (CorridorCodeCollection codes = obj.CorridorCodes)
        {
            int numCodes = codes.Count;
            for (int i = 0; i < numCodes; i++)
            {
                ret.Codes.Add(codes[i]);
            }
        }

        return ret;
    }
    #endregion

    #endregion
}
