// Stand-in for the civil layer: the base of the civil object styles (a named style).
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public abstract class StyleBase : Autodesk.AutoCAD.DatabaseServices.DBObject
    {
        public string Name { get; set; } = string.Empty;
    }
}
