// Stand-in for the IFC interop framework: gives the display name of a drawing object class.
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Ifc.Interop
{
    public delegate string MyGetDisplayName(RXClass rxClass);
}
