using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using System.Activities;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Create a link between two points
    /// </summary>
    [Designer(typeof(CreateAuxCurveDesigner))]
    [CreateCurveAutoNumbering]
    [ToolboxBitmap(typeof(CreateAuxCurve), "Resources.Icons.aux_curve_toolbox.ico")]
    public class CreateAuxCurve : CreateCurve
    {
        /// <summary>
        /// Registers the aux flag in the property collection so the stored value matches the
        /// overridden getter, which always returns true.
        /// </summary>
        public CreateAuxCurve()
        {
            PropertyCollection_Set(this.PropertyName(p => p.IsCreatingAux),
                this.IsCreatingAux, null);
        }

        /// <summary>
        /// Indicate whether current activity is for create aux curve, which is used in aux Sections
        /// </summary>
        [Browsable(false)]
        public override bool IsCreatingAux
        {
            // Fixed at true, so a run of the shared execute logic marks the link and its inner
            // points auxiliary.
            get { return true; }
        }

        /// <summary>
        /// LinkNumber is the number of the created link
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_Link", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_LinkNumber", 1)]
        [Editor(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor.StringTextBox),
            typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [RequiredArgument]
        [AuxLinkAutoNumbering("StartPoint", "EndPoint")]
        public new InArgument<string> LinkNumber
        {
            // Hides the base LinkNumber so aux links get aux link auto-numbering from the start
            // and end point names.
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.LinkNumber)) as InArgument<string>;
            }
            set
            {
                // Keeps the previous argument in _linkNumber before the new value is stored, the
                // same order as the base setter.
                _linkNumber = LinkNumber;
                PropertyCollection_Set(this.PropertyName(p => p.LinkNumber), value, null);
            }
        }

        /// <summary>
        /// LinkCode defines the codes used to describe the the segment represented by this Line
        /// when it appears in the Corridor Model
        /// </summary>
        [Browsable(false)]
        [CustomCategory(typeof(Resource), "Category_Link", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_LinkCodes", 2)]
        [Editor(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor.LinkCodeComboBox),
            typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        public new List<InArgument<string>> LinkCodes
        {
            // Hidden from the property grid, so aux curves expose no editable link codes; values
            // are still read through the shared collection.
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.LinkCodes)) as List<InArgument<string>>;
            }
            set
            {
                PropertyCollection_Set(this.PropertyName(p => p.LinkCodes), value, null);
            }
        }

        /// <summary>
        /// StartPoint is the name of a previously created Line Point that is used to 
        /// begin the line.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_GeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_StartPoint", 1)]
        [Editor(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor.IsEnabledMixPointComboBox),
          typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [RequiredArgument]
        [CanReferGeometryName]
        public new InArgument<string> StartPoint
        {
            // Redeclared only to use an editor that can list points of both kinds, where the base
            // curve uses the non-aux point editor.
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.StartPoint)) as InArgument<string>;
            }
            set
            {
                PropertyCollection_Set(this.PropertyName(p => p.StartPoint), value, null);
            }
        }
        /// <summary>
        /// EndPoint is the name of a previously created Line Point that is used to 
        /// end the line.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_GeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_EndPoint", 10)]
        [Editor(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor.IsEnabledMixPointComboBox),
            typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [RequiredArgument]
        [CanReferGeometryName]
        public new InArgument<string> EndPoint 
        {
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.EndPoint)) as InArgument<string>;
            }
            set
            {
                PropertyCollection_Set(this.PropertyName(p => p.EndPoint), value, null);
            }
        }
    }
}
