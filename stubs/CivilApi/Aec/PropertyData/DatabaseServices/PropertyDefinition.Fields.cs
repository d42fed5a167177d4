// Stand-in for the civil layer's property data API: a property's unit kind and whether its default holds field codes.
namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public partial class PropertyDefinition
    {
        /// <summary>The kind of unit the property's value is measured in.</summary>
        public Autodesk.AutoCAD.DatabaseServices.UnitType UnitType { get; set; } = Autodesk.AutoCAD.DatabaseServices.UnitType.Unitless;

        /// <summary>True where the default is text holding a field code ("%&lt;...&gt;%").</summary>
        public bool ContainsFields => DefaultData is string s && s.Contains("%<") && s.Contains(">%");
    }
}
