/*
 * Supplies an inline editor whose ComboBox lists the display names of the segment types from
 * GetAvailableSegmentTypesPlusAll. Its Text is bound two-way to the property's Value through
 * SuperelevationArgumentConverterWithAll.
 */
using System;
using System.Activities;
using System.Activities.Presentation.PropertyEditing;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class SuperelevationComboBoxWithAll : PropertyValueEditor
    {
        public SuperelevationComboBoxWithAll()
        {
            this.InlineEditorTemplate = new DataTemplate();

            FrameworkElementFactory factoryPanel = new FrameworkElementFactory(typeof(StackPanel));

            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(ComboBox));
            Binding b = new Binding("Value");
            b.Mode = BindingMode.TwoWay;
            b.Converter = new SuperelevationArgumentConverterWithAll();

            // The list is built once per editor instance, at construction, and shared by every
            // ComboBox the template creates.
            factory.SetValue(ComboBox.ItemsSourceProperty, GetAvailableCrossSegmentTypesWithAll());
            // Binding Text rather than SelectedItem means the converter receives the shown string,
            // which it must find in the same list or it throws.
            factory.SetValue(ComboBox.TextProperty, b);
            factoryPanel.AppendChild(factory);

            this.InlineEditorTemplate.VisualTree = factoryPanel;
        }

        private Collection<string> GetAvailableCrossSegmentTypesWithAll()
        {
            Collection<string> segmentTypes = new Collection<string>();
            foreach(var segmentType in CrossSegmentType.All.GetAvailableSegmentTypesPlusAll())
            {
                segmentTypes.Add(segmentType.GetDisplayName());
            }
            return segmentTypes;
        }
    }
}
