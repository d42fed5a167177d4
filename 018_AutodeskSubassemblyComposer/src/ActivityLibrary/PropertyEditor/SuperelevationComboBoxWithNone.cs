/*
 * Supplies an inline editor whose ComboBox offers the display names from
 * GetAvailableSegmentTypesPlusNone. Its Text is bound two-way to the property's Value via
 * SuperelevationArgumentConverterWithNone, which shows None for an empty argument.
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
    class SuperelevationComboBoxWithNone : PropertyValueEditor
    {
        public SuperelevationComboBoxWithNone()
        {
            this.InlineEditorTemplate = new DataTemplate();

            FrameworkElementFactory factoryPanel = new FrameworkElementFactory(typeof(StackPanel));

            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(ComboBox));
            Binding b = new Binding("Value");
            b.Mode = BindingMode.TwoWay;
            b.Converter = new SuperelevationArgumentConverterWithNone();

            // The list is built once, when this editor is constructed, and that single collection
            // backs every ComboBox made from the template.
            factory.SetValue(ComboBox.ItemsSourceProperty, GetAvailableCrossSegmentTypesWithNone());
            // Text is what the converter parses, so typed text that matches no display name or
            // member name makes ConvertBack throw.
            factory.SetValue(ComboBox.TextProperty, b);
            factoryPanel.AppendChild(factory);

            this.InlineEditorTemplate.VisualTree = factoryPanel;
        }

        /// <summary>
        /// Names appear in the order the list method returns them; nothing is sorted or
        /// deduplicated here.
        /// </summary>
        private Collection<string> GetAvailableCrossSegmentTypesWithNone()
        {
            Collection<string> segmentTypes = new Collection<string>();
            foreach (var segmentType in CrossSegmentType.None.GetAvailableSegmentTypesPlusNone())
            {
                segmentTypes.Add(segmentType.GetDisplayName());
            }
            return segmentTypes;
        }
    }
}
