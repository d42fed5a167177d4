/*
 * Auxiliary form of the strip-surface activity. Its static constructor registers designer
 * metadata: aux-link auto-numbering on LinkNumber, keyed on the start and end point names;
 * aux-point auto-numbering on both point names; and hidden link and point code lists. Each
 * instance writes the always-true IsCreatingAux flag into the PropertyCollection, so collection
 * lookups see it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Activities;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using System.Activities.Presentation.PropertyEditing;
using System.Activities.Presentation.Metadata;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    [ToolboxBitmap(typeof(StripSurfaceAuxActivity), "Resources.Icons.aux_surface_link_toolbox.ico")]
    [Designer(typeof(AuxSurfaceLinkDesigner))]
    [StripSurfaceAutoNumbering]
    public class StripSurfaceAuxActivity : StripSurfaceActivity
    {
        /// <summary>
        /// This runs once per type, before first use, so every designer instance shares the same
        /// attribute table.
        /// </summary>
        static StripSurfaceAuxActivity()
        {

            var builder = new AttributeTableBuilder();
            // Using nameof keeps the dependency names in step with the properties if they are
            // renamed.
            builder.AddCustomAttributes(typeof(StripSurfaceAuxActivity), typeof(StripSurfaceAuxActivity).GetProperty(nameof(LinkNumber), typeof(InArgument<string>)),
                                        new AuxLinkAutoNumberingAttribute(nameof(StartPointName),nameof(EndPointName)));
            // The start and end point names each get point auto-numbering, in addition to the link
            // numbering that depends on them.
            builder.AddCustomAttributes(typeof(StripSurfaceAuxActivity), typeof(StripSurfaceAuxActivity).GetProperty(nameof(StartPointName), typeof(InArgument<string>)),
                                        new AuxPointAutoNumberingAttribute());
            builder.AddCustomAttributes(typeof(StripSurfaceAuxActivity), typeof(StripSurfaceAuxActivity).GetProperty(nameof(EndPointName), typeof(InArgument<string>)),
                                        new AuxPointAutoNumberingAttribute());
            // The link, start-point and end-point code lists are all hidden from the property
            // grid.
            builder.AddCustomAttributes(typeof(StripSurfaceAuxActivity), typeof(StripSurfaceAuxActivity).GetProperty(nameof(LinkCodes), typeof(List<InArgument<string>>)),
                                        new BrowsableAttribute(false));
            builder.AddCustomAttributes(typeof(StripSurfaceAuxActivity), typeof(StripSurfaceAuxActivity).GetProperty(nameof(StartPointCodes), typeof(List<InArgument<string>>)),
                                        new BrowsableAttribute(false));
            builder.AddCustomAttributes(typeof(StripSurfaceAuxActivity), typeof(StripSurfaceAuxActivity).GetProperty(nameof(EndPointCodes), typeof(List<InArgument<string>>)),
                                        new BrowsableAttribute(false));
            // The attributes above take effect only once this table is registered.
            MetadataStore.AddAttributeTable(builder.CreateTable());
        }

        /// <summary>
        /// Writing the flag at construction makes the stored value true before any designer reads
        /// it.
        /// </summary>
        public StripSurfaceAuxActivity()
        {
            PropertyCollection_Set(this.PropertyName(p => p.IsCreatingAux), IsCreatingAux);
        }

        /// <summary>
        /// The property is getter-only and returns true, so the auxiliary mode cannot be switched
        /// off.
        /// </summary>
        [Browsable(false)]
        public override bool IsCreatingAux { get => true; } //Aux activity always create auxiliary data              
    }
}
