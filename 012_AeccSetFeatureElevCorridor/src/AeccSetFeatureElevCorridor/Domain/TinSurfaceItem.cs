/*
 * Wraps a Civil 3D TIN surface as a BaseCivilItem, copying its name and object id into the base
 * properties and keeping the surface itself.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace AeccSetFeatureElevCorridor.Domain
{
    public class TinSurfaceItem : BaseCivilItem
    {
        public TinSurface pTinSurfacee { get; set; }
        public TinSurfaceItem()
        {
        }

        /// <summary>
        /// ts must not be null, because its Name and ObjectId are read right away.
        /// </summary>
        public TinSurfaceItem(TinSurface ts)
            : base()
        {
            pName = ts.Name;
            pObjectId = ts.ObjectId;

            pTinSurfacee = ts;
        }
    }
}
