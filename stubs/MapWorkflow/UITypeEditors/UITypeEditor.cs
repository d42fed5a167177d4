// Stand-in for the host GIS layer's workflow framework: the base of the designer's input editors (WPF controls).
using System.Reflection;
using System.Windows;
using System.Workflow.ComponentModel;

namespace Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors
{
    public abstract class UITypeEditor
    {
        protected Activity targetActivity;
        protected UIElement editor;

        public PropertyInfo PropertyInfo { get; private set; }

        public object PropertyValue { get; set; }

        /// <summary>Whether the input may be bound to another activity's output.</summary>
        public virtual bool Bindable
        {
            get { return false; }
        }

        /// <summary>The control that takes the keyboard when the editor opens.</summary>
        public virtual UIElement KeyboardShortcutTarget
        {
            get { return editor; }
        }

        /// <summary>Builds the editor's control for an input of an activity.</summary>
        public UIElement GetControl(Activity activity, PropertyInfo propInfo, object value)
        {
            targetActivity = activity;
            PropertyInfo = propInfo;
            PropertyValue = value;
            CreateControl(propInfo, value);
            return editor;
        }

        protected abstract void CreateControl(PropertyInfo propInfo, object value);
    }
}
