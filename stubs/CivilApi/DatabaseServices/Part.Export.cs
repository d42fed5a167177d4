// Stand-in for the civil layer: what a pipe-network part tells about its catalog size and network.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract partial class Part
    {
        public string DisplayName => Name;

        public string PartDescription { get; set; } = string.Empty;

        public string PartSizeName { get; set; } = string.Empty;

        public string PartSubType { get; set; } = string.Empty;

        public string Material { get; set; } = string.Empty;

        /// <summary>The name of the network the part belongs to; empty where it belongs to none.</summary>
        public string NetworkName => NetworkId.IsNull ? string.Empty : ((Network)NetworkId.GetObject(OpenMode.ForRead)).Name;
    }
}
