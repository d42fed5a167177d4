// Stand-in for the IFC interop framework: a drawing object class a factory handles, with its icon and name.
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Ifc.Interop
{
    public class OpObjectType
    {
        public OpObjectType(RXClass rxClass, MyGetIcon getIcon, MyGetDisplayName getDisplayName)
        {
            RXClass = rxClass;
            GetIcon = getIcon;
            GetDisplayName = getDisplayName;
        }

        public RXClass RXClass { get; }
        public MyGetIcon GetIcon { get; }
        public MyGetDisplayName GetDisplayName { get; }
    }
}
