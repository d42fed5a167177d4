// Stand-in for the host GIS layer's workflow framework: an activity's own input panel in the designer.
namespace Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors
{
    public interface IInputEditor
    {
        /// <summary>Writes the panel's entries back to the activity.</summary>
        void Apply();
    }
}
