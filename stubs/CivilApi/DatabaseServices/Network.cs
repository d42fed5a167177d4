// Stand-in for the civil layer: a pipe network, the owner of its pipes and structures.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Network : Entity
    {
        public Network() { }

        public override string Name { get; set; } = string.Empty;

        public override string Description { get; set; } = string.Empty;

        public string DisplayName => Name;

        public ObjectId FolderId => ObjectId.Null;

        /// <summary>The pipes whose network is this one.</summary>
        public ObjectIdCollection GetPipeIds() => PartsOf<Pipe>();

        /// <summary>The structures whose network is this one.</summary>
        public ObjectIdCollection GetStructureIds() => PartsOf<Structure>();

        private ObjectIdCollection PartsOf<T>() where T : Part
        {
            var ids = new ObjectIdCollection();
            var id = ObjectId;
            foreach (var part in DrawingObjects.Where<T>(Database, p => p.NetworkId == id))
                ids.Add(part.ObjectId);
            return ids;
        }
    }
}
