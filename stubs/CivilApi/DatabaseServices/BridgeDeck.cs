// Stand-in for the civil layer: a bridge deck.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BridgeDeck : BridgeStructure
    {
        public BridgeDeck() { }

        public override BridgeStructureType BridgeStructureType => BridgeStructureType.Deck;
    }
}
