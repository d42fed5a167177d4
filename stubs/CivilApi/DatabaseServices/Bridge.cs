// Stand-in for the civil layer: a bridge, the owner of its deck, girders, piers, abutments, foundations and other parts.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class Bridge : Entity
    {
        public Bridge() { }

        public string BridgeGuid { get; set; } = Guid.NewGuid().ToString();

        private ObjectIdCollection PartsOf<T>() where T : BridgeStructure
        {
            var ids = new ObjectIdCollection();
            var id = ObjectId;
            foreach (var part in DrawingObjects.Where<T>(Database, p => p.BridgeId == id))
                ids.Add(part.ObjectId);
            return ids;
        }

        public ObjectId DeckId
        {
            get
            {
                var decks = PartsOf<BridgeDeck>();
                return decks.Count == 0 ? ObjectId.Null : decks[0];
            }
        }

        public ObjectIdCollection GetAbutmentIds() => PartsOf<BridgeAbutment>();

        public ObjectIdCollection GetFoundationIds() => PartsOf<BridgeFoundation>();

        public ObjectIdCollection GetGenericObjectIds() => PartsOf<BridgeGenericObject>();

        public ObjectIdCollection GetGirderIds() => PartsOf<BridgeGirder>();

        public ObjectIdCollection GetGirderGroupIds() => PartsOf<BridgeGirderGroup>();

        public ObjectIdCollection GetPierIds() => PartsOf<BridgePier>();

        public ObjectIdCollection GetAllStructureIds() => PartsOf<BridgeStructure>();
    }
}
