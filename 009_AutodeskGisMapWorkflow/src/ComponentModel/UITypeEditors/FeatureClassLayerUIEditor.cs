/*
 * Property editor that builds a FeatureClassLayerEditor for the edited activity property and its
 * current value, reports itself as bindable, and exposes that control's keyboard-shortcut target.
 * KeyboardShortcutTarget reads from the control that CreateControl stored in editor.
 */
using System.Windows;
namespace Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors
 {
	public class FeatureClassLayerUIEditor : UITypeEditor
	{
		public FeatureClassLayerUIEditor()
			: base()
		{
		}

		protected override void CreateControl(System.Reflection.PropertyInfo propInfo, object value)
		{
			editor = new Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors.FeatureClassLayerEditor(targetActivity, base.PropertyInfo, PropertyValue as object);
		}

		public override bool Bindable
		{
			get
			{
				return true;
			}
		}

        public override System.Windows.UIElement KeyboardShortcutTarget
        {
            get
            {
                return (editor as Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors.FeatureClassLayerEditor).KeyboardShortcutTarget;
                
            }
        }
	}
}
