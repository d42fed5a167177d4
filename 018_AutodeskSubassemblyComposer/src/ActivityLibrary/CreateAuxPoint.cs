/*
 * Auxiliary form of the point-creating activity. It adds a point number, point codes, an auto-link
 * geometry name and auto-link codes, all kept in the PropertyCollection under their property
 * names. The setters for the point number and the link name first copy the current stored value
 * into _pointNumber and _linkName, and only then store the new one. The point number uses
 * aux-point auto-numbering. The auto-link name uses aux-link auto-numbering built from FromPoint
 * and PointNumber. The constructor writes the always-true IsCreatingAux flag into the collection.
 */
using System.CodeDom;
using System.ComponentModel;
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
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using System.Drawing;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    [ToolboxBitmap(typeof(CreateAuxPoint), "Resources.Icons.aux_point_toolbox.ico")]
    [CreatePointAutoNumbering]
    [Designer(typeof(CreateAuxPointDesigner))]
    public class CreateAuxPoint : CreatePoint
    {
        /// <summary>
        /// The base constructor runs first, so the flag written here overrides any value the base
        /// stored.
        /// </summary>
        public CreateAuxPoint() : base()
        {
            PropertyCollection_Set(this.PropertyName(p => p.IsCreatingAux), IsCreatingAux);
        }

        [Browsable(false)]
        public override bool IsCreatingAux { get => true; }//Aux activity always create auxiliary data                    

        [CustomDisplayName(typeof(Resource), "DisplayName_PointNumber", 1)]
        [CustomCategory(typeof(Resource), "Category_Point", 1)]
        [Editor(typeof(StringTextBox), typeof(PropertyValueEditor))]
        [AuxPointAutoNumbering]
        public InArgument<string> PointNumber
        {
            // This returns null when no number has been stored yet.
            get => PropertyCollection_Get(this.PropertyName(p => p.PointNumber)) as InArgument<string>;
            set
            {
                // The previous value is read before the write, so _pointNumber holds the old
                // number. For example, changing "AP1" to "AP2" leaves _pointNumber as "AP1".
                // Swapping the two lines would capture the new value instead.
                _pointNumber = PropertyCollection_Get(this.PropertyName(p => p.PointNumber)) as InArgument<string>;
                PropertyCollection_Set(this.PropertyName(p => p.PointNumber), value);
            }
        }

        /// <summary>
        /// The codes list is hidden from the grid even though it declares a display name and an
        /// editor.
        /// </summary>
        [Browsable(false)]
        [CustomDisplayName(typeof(Resource), "DisplayName_PointCodes", 2)]
        [CustomCategory(typeof(Resource), "Category_Point", 1)]
        [Editor(typeof(PointCodeComboBox), typeof(PropertyValueEditor))]
        public List<InArgument<string>> PointCodes
        {
            get => PropertyCollection_Get(this.PropertyName(p => p.PointCodes)) as List<InArgument<string>>;
            set => PropertyCollection_Set(this.PropertyName(p => p.PointCodes), value); }

        /// <summary>
        /// The auto-numbering attribute receives "AutoLink", the names of FromPoint and
        /// PointNumber, and true.
        /// </summary>
        [CustomDisplayName(typeof(Resource), "DisplayName_AutoLink_GeometryName", 2)]
        [CustomCategory(typeof(Resource), "Category_AutoAddLink", 4)]
        [Editor(typeof(AutoLinkNameTextBox), typeof(PropertyValueEditor))]
        [AuxLinkAutoNumbering("AutoLink", nameof(FromPoint), nameof(PointNumber), true)]
        public InArgument<string> AutoLinkGeometryName
        {
            get => PropertyCollection_Get(this.PropertyName(p => p.AutoLinkGeometryName)) as InArgument<string>;
            // AutoLinkGeometryName is read through its getter before the write, so _linkName keeps
            // the previous name.
            set { _linkName = AutoLinkGeometryName; PropertyCollection_Set(this.PropertyName(p => p.AutoLinkGeometryName), value); }
        }

        /// <summary>
        /// Hidden from the grid, like PointCodes.
        /// </summary>
        [Browsable(false)]
        [CustomDisplayName(typeof(Resource), "DisplayName_AutoLink_Codes", 3)]
        [CustomCategory(typeof(Resource), "Category_AutoAddLink", 4)]
        [Editor(typeof(AutoLinkCodesTextBox), typeof(PropertyValueEditor))]
        public List<InArgument<string>> AutoLinkCodes
        {
            // This returns null until a list has been stored.
            get => PropertyCollection_Get(this.PropertyName(p => p.AutoLinkCodes)) as List<InArgument<string>>;
            set => PropertyCollection_Set(this.PropertyName(p => p.AutoLinkCodes), value);
        }
    }
}
