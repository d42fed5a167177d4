/*
 * Shows the value drop-down only for ObjectWithProperty values whose Parent is a CodeItem or
 * EnumItem. Any other value, including null, gets Hidden. The conversion only runs one way.
 */
using Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Windows;
using System.Windows.Data;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    internal class PopupVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is ObjectWithProperty)
            {
                var vm = value as ObjectWithProperty;
                // only code or enum has the value drop down
                if (vm.Parent is CodeItem || vm.Parent is EnumItem)
                {
                    return Visibility.Visible;
                }
            }
            // Hidden rather than Collapsed, so the element still keeps its layout space.
            return Visibility.Hidden;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
