/*
 * Marks the points it adds as auxiliary by overriding IsCreatingAux to return true, and otherwise
 * reuses the mark point behavior it inherits. Its static constructor registers designer metadata
 * once for the type, and its instance constructor copies the flag into the property collection.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities.Presentation.Metadata;
using System.ComponentModel;
using System.Drawing;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    [Designer(typeof(ActivityDesigner.GetAuxMarkPointDesigner))]
    [ToolboxBitmap(typeof(GetMarkPointActivity), "Resources.Icons.get_aux_mark_point_toolbox.ico")]
    public class GetAuxMarkPointActivity : GetMarkPointActivity
    {
        [Browsable(false)]
        public override bool IsCreatingAux => true;

        static GetAuxMarkPointActivity()
        {
            var propertyTable = new AttributeTableBuilder();
            // Attaches the auxiliary auto-numbering attribute to PointNumber and hides PointCodes
            // from the property grid, for this subclass only.
            propertyTable.AddCustomAttributes(typeof(GetAuxMarkPointActivity), typeof(GetAuxMarkPointActivity).GetProperty(nameof(PointNumber)), new AuxPointAutoNumberingAttribute());
            propertyTable.AddCustomAttributes(typeof(GetAuxMarkPointActivity), typeof(GetAuxMarkPointActivity).GetProperty(nameof(PointCodes)), new BrowsableAttribute(false));
            MetadataStore.AddAttributeTable(propertyTable.CreateTable());
        }

        public GetAuxMarkPointActivity()
        {
            // Stores the true flag under the property's name so readers of the collection see the
            // same value as the override.
            PropertyCollection_Set(this.PropertyName(p => p.IsCreatingAux), IsCreatingAux, null);
        }
    }
}
