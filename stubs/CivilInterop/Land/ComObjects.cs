// Stand-in for the civil layer's COM interop: the COM wrapper for a civil drawing object, by its kind.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    public static class ComObjects
    {
        /// <summary>The wrapper for a civil object; null for one of another kind.</summary>
        public static object Wrap(DBObject obj)
        {
            if (obj == null || obj.ObjectId.IsNull)
                return null;
            switch (obj)
            {
                case Alignment _: return new AeccAlignment(obj.ObjectId);
                case Profile _: return new AeccProfile(obj.ObjectId);
                case Surface _: return AeccSurfaces.Wrap(obj.ObjectId);
                case FeatureLine _: return new AeccLandFeatureLine(obj.ObjectId);
                case Parcel _: return new AeccParcel(obj.ObjectId);
                case Site _: return new AeccSite(obj.ObjectId);
                case Autodesk.Civil.DatabaseServices.Styles.ParcelStyle _: return new AeccParcelStyle(obj.ObjectId);
                default: return null;
            }
        }
    }
}
