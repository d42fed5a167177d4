// Stand-in for the civil layer: the drawing's user-defined property classifications and its pressure networks.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil.ApplicationServices
{
    public sealed partial class CivilDocument : Autodesk.AutoCAD.Runtime.DisposableWrapper
    {
        private Autodesk.Civil.DatabaseServices.Styles.StylesRoot styles;

        /// <summary>
        /// Each UDP collection here starts unlinked to the drawing, unlike the civil API's, which
        /// reflect it.
        /// </summary>
        public UDPClassificationCollection PointUDPClassifications { get; } = new UDPClassificationCollection();

        public UDPCollection PointUDPs { get; } = new UDPCollection();

        public UDPClassificationCollection ParcelUDPClassifications { get; } = new UDPClassificationCollection();

        public UDPCollection ParcelUDPs { get; } = new UDPCollection();

        public ObjectIdCollection GetPressurePipeNetworkIds()
        {
            var ids = new ObjectIdCollection();
            foreach (ObjectId id in DrawingObjects.IdsOf<PressurePipeNetwork>(Database))
                ids.Add(id);
            return ids;
        }
    }
}
