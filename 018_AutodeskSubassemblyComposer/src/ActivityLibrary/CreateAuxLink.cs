/*
 * Auxiliary form of the link-creating activity. Its static constructor registers designer metadata
 * once per type: it attaches aux-link auto-numbering, keyed on the start and end point properties,
 * to the link number property, and it hides LinkCodes from the property grid. StartPoint and
 * EndPoint are overridden to carry position editors and display attributes, and their values are
 * kept in the shared PropertyCollection by property name. Each instance also writes IsCreatingAux,
 * which is always true, into that collection.
 */
using System.Activities;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using System.Activities.Presentation.Model;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using System.Drawing;
using System.ComponentModel.Design;
using System.Activities.Presentation.PropertyEditing;
using System.Activities.Presentation.Metadata;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    [ToolboxBitmap(typeof(CreateAuxLink), "Resources.Icons.aux_link_toolbox.ico")]
    [Designer(typeof(CreateAuxLinkDesigner))]
    [CreateLinkAutoNumbering]
    public class CreateAuxLink : CreateLink
    {
        /// <summary>
        /// The static constructor runs once, before the type is first used. The attributes added
        /// here live in the designer's MetadataStore rather than on the compiled property.
        /// </summary>
        static CreateAuxLink()
        {
            var builder = new AttributeTableBuilder();
            // The return type is passed to GetProperty to pick out the link number argument
            // property. The auto-numbering attribute is given the names of the start and end point
            // properties it depends on.
            builder.AddCustomAttributes(
                typeof(CreateAuxLink),
                typeof(CreateAuxLink).GetProperty(c_LinkNumber, typeof(InArgument<string>)),
                new AuxLinkAutoNumberingAttribute(c_StartPoint, c_EndPoint)
                );
            // LinkCodes is hidden from the property grid for auxiliary links.
            builder.AddCustomAttributes(
                typeof(CreateAuxLink),
                typeof(CreateAuxLink).GetProperty(nameof(LinkCodes), typeof(List<InArgument<string>>)),
                new BrowsableAttribute(false));

            // The table has no effect until it is added to MetadataStore.
            MetadataStore.AddAttributeTable(builder.CreateTable());
        }

        [CustomDisplayName(typeof(Resource), "DisplayName_StartPoint", 1)]
        [CustomCategory(typeof(Resource), "Category_Position", 2)]
        [Editor(typeof(IsEnabledMixPointComboBox), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [CanReferGeometryName]
        public override InArgument<string> StartPoint
        {
            // The property name comes from the lambda, so it is the collection key. The "as" cast
            // returns null when the key is absent or holds another type.
            get => PropertyCollection_Get(this.PropertyName(p => p.StartPoint)) as InArgument<string>;
            set => PropertyCollection_Set(this.PropertyName(p => p.StartPoint), value);
        }

        [CustomDisplayName(typeof(Resource), "DisplayName_EndPoint", 2)]
        [CustomCategory(typeof(Resource), "Category_Position", 2)]
        [Editor(typeof(IsEnabledMixPointComboBox), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [CanReferGeometryName]
        public override InArgument<string> EndPoint
        {
            get => PropertyCollection_Get(this.PropertyName(p => p.EndPoint)) as InArgument<string>;
            set => PropertyCollection_Set(this.PropertyName(p => p.EndPoint), value);
        }

        public CreateAuxLink()
        {
            // Storing the fixed flag makes it readable by any code that looks it up in the
            // collection by name.
            PropertyCollection_Set(this.PropertyName(p => p.IsCreatingAux), IsCreatingAux);
        }

        /// <summary>
        /// There is no setter, so the flag cannot be turned off.
        /// </summary>
        [Browsable(false)]
        public override bool IsCreatingAux { get => true; }//Aux activity always create auxiliary data

    }
}
