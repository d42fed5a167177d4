// Stand-in for the civil layer's property data API: whether a property set definition may be changed.
namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public partial class PropertySetDefinition
    {
        public bool IsWriteable => !IsLocked;
    }
}
