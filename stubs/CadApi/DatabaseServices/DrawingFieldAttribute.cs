// Stand-in for the host CAD program's API: marks a non-public field of a database object that the drawing file keeps.
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// The drawing file keeps every public read/write property of an object; a field that holds
    /// more of its state (a container's entries, an id kept behind a computed property) carries this.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class DrawingFieldAttribute : Attribute
    {
    }
}
