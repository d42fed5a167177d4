// Stand-in for the IFC interop framework: gives the icon of a drawing object class.
using System.Drawing;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Ifc.Interop
{
    public delegate Icon MyGetIcon(RXClass rxClass);
}
