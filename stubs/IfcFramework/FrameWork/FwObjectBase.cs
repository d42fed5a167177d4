// Stand-in for the IFC interop framework: an object of the exchange model (an IFC entity with a global id).
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public abstract class FwObjectBase
    {
        public string GlobalId { get; set; } = Guid.NewGuid().ToString("N");
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
