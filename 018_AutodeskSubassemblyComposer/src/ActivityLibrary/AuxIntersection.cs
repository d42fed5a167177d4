/*
 * Defines a link-intersection activity that always reports that it creates an auxiliary point. Its
 * PointNumber and PointCodes are read from and written to the property collection inherited from
 * LinkIntersection rather than to backing fields. The constructor seeds that collection with the
 * IsCreatingAux value, so the value is present from construction. The PointNumber setter records
 * the outgoing value before it stores the new one.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using System.Activities;
using System.Activities.Presentation.Metadata;
using System.Activities.Presentation.PropertyEditing;
using System.Activities.Validation;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    [Designer(typeof(AuxLinkIntersectionDesigner))]
    [CreatePointAutoNumbering]
    [ToolboxBitmap(typeof(CreatePoint), "Resources.Icons.aux_intersection_toolbox.ico")]
    public class AuxIntersection : LinkIntersection
    {
        public AuxIntersection() : base()
        {
            // IsCreatingAux is overridden below to return true, so this stores true under that
            // property's name.
            this.PropertyCollection_Set(this.PropertyName(p => p.IsCreatingAux), this.IsCreatingAux, null);
        }

        [CustomCategory(typeof(Resource), "Category_Point", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_PointNumber", 1)]
        [Editor(typeof(StringTextBox), typeof(PropertyValueEditor))]
        [AuxPointAutoNumbering]
        public override InArgument<string> PointNumber
        {
            get => PropertyCollection_Get(this.PropertyName(p => p.PointNumber)) as InArgument<string>;
            set
            {
                // The current value is read first so that _pointNumber holds the one being
                // replaced; swapping these two lines would leave it equal to the new value.
                _pointNumber = PropertyCollection_Get(this.PropertyName(p => p.PointNumber)) as InArgument<string>;
                this.PropertyCollection_Set(this.PropertyName(p => p.PointNumber), value, null);
            }
        }

        [Browsable(false)]
        [CustomCategory(typeof(Resource), "Category_Point", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_PointCodes", 2)]
        [Editor(typeof(PointCodeComboBox), typeof(PropertyValueEditor))]
        public List<InArgument<string>> PointCodes
        {
            get => PropertyCollection_Get(this.PropertyName(p => p.PointCodes)) as List<InArgument<string>>;
            set => PropertyCollection_Set(this.PropertyName(p => p.PointCodes), value, null);
        }

        [Browsable(false)]
        public override bool IsCreatingAux => true;
    }
}
