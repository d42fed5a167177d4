// Stand-in for the civil layer: a parcel's area label style and the labels attached to it.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Parcel
    {
        /// <summary>The style of the parcel's area label.</summary>
        public ObjectId AreaSelectionLabelStyleId { get; set; }

        public ObjectIdCollection GetAvailableParcelAreaLabelIds() => LabelLookup.Of<Label>(ObjectId);
    }
}
