/*
 * Shared Civil 3D helpers: a transient drawing mode, a table of class names for property-set
 * reference kinds, and two checks that classify an ObjectId by its runtime class. Both checks read
 * the class from the id itself and compare it for exact equality against a fixed set of surface
 * types.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using acadApp = Autodesk.AutoCAD.ApplicationServices.Application;
using adsk = Autodesk.AutoCAD;
using adsk_da = Autodesk.AutoCAD.DatabaseServices;
using adsk_ed = Autodesk.AutoCAD.EditorInput;
using C3D = Autodesk.Civil.ApplicationServices;
using C3D_DB = Autodesk.Civil.DatabaseServices;
using C3D_RT = Autodesk.Civil.Runtime;

namespace ObreRel.C3D.ProjectExplorer
{
    internal static partial class NetApi
    {
        /// <summary>
        /// Highlight mode applied to transient graphics that use this shared setting.
        /// </summary>
        internal static readonly adsk.GraphicsInterface.TransientDrawingMode TransientMode = adsk.GraphicsInterface.TransientDrawingMode.Highlight;

        /// <summary>
        /// Names do not always echo the enum. For example, Parcel maps to AeccDbFace and Profile to
        /// AeccDbVAlignment. A kind missing from the table makes the indexer throw, while
        /// TryGetValue returns false.
        /// </summary>
        internal static readonly Dictionary<PropertySetRefType, string> supportedPropertySetRefs = new Dictionary<PropertySetRefType, string>()
        {
            { PropertySetRefType.Alignment, "AeccDbAlignment" }, { PropertySetRefType.Profile, "AeccDbVAlignment" },
            { PropertySetRefType.Assembly, "AeccDbAssembly" }, { PropertySetRefType.Subassembly, "AeccDbSubassembly" },
            { PropertySetRefType.Corridor, "AeccDbCorridor" }, { PropertySetRefType.CogoPoint, "AeccDbCogoPoint" },
            { PropertySetRefType.SurfaceTin, "AeccDbSurfaceTin" }, { PropertySetRefType.SurfaceGrid, "AeccDbSurfaceGrid" },
            { PropertySetRefType.Featureline, "AeccDbFeatureLine" }, { PropertySetRefType.Parcel, "AeccDbFace" },
            { PropertySetRefType.Catchment, "AeccDbCatchmentArea" },
            { PropertySetRefType.Pipe, "AeccDbPipe" }, { PropertySetRefType.Structure, "AeccDbStructure" },
            { PropertySetRefType.PressurePipe, "AeccDbPressurePipe" }, { PropertySetRefType.Fitting, "AeccDbFitting" }, { PropertySetRefType.Appurtenance, "AeccDbAppurtenance" },
            { PropertySetRefType.SampleLineGroup, "AeccDbSampleLineGroup" },
            { PropertySetRefType.BlockReference, "AcDbBlockReference" },
            { PropertySetRefType.Body, "AcDbBody" },
            { PropertySetRefType.Solid3d, "AcDb3dSolid" }
        };

        internal static bool IsSurfaceId(adsk_da.ObjectId surfaceId)
        {
            // ObjectClass comes from the id, so the object is not opened and no transaction is
            // needed here.
            adsk.Runtime.RXClass surfaceClass = surfaceId.ObjectClass;

            // The comparison is exact equality, so only these four classes pass, not their
            // subclasses. A TinVolumeSurface id returns true, and a polyline id returns false.
            if (surfaceClass == adsk.Runtime.RXObject.GetClass(typeof(C3D_DB.TinSurface)) ||
                surfaceClass == adsk.Runtime.RXObject.GetClass(typeof(C3D_DB.GridSurface)) ||
                surfaceClass == adsk.Runtime.RXObject.GetClass(typeof(C3D_DB.TinVolumeSurface)) ||
                surfaceClass == adsk.Runtime.RXObject.GetClass(typeof(C3D_DB.GridVolumeSurface)))
            {
                return true;
            }

            return false;
        }

        internal static bool IsCellBasedSurface(adsk_da.ObjectId surfaceId)
        {
            adsk.Runtime.RXClass surfaceClass = surfaceId.ObjectClass;

            // Only the two grid classes count as cell-based. TIN, TIN volume and non-surface ids
            // all return false.
            if (surfaceClass == adsk.Runtime.RXObject.GetClass(typeof(C3D_DB.GridSurface)) ||
                surfaceClass == adsk.Runtime.RXObject.GetClass(typeof(C3D_DB.GridVolumeSurface)))
            {
                return true;
            }

            return false;
        }
    }
}
