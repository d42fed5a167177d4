// Stand-in for the civil layer: a bridge deck.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BridgeDeck : BridgeStructure
    {
        public BridgeDeck() { }
    }
}
