/*
 * Supplies inline property-grid editors that let a user pick several codes of one kind in a
 * MultiComboBox. The base editor builds a DataTemplate whose visual tree is a StackPanel holding
 * one MultiComboBox. The three subclasses only fix which code type's list is shown, and all use a
 * new DefaultCodesArgumentConverter.
 */
using System;
using System.Activities.Presentation.PropertyEditing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    internal class CodeComboBoxEditor : PropertyValueEditor
    {
        public CodeComboBoxEditor(IValueConverter _converter, CodeType codeType)
        {
            InlineEditorTemplate = new DataTemplate();
            var stackPanelFactory = new FrameworkElementFactory(typeof(StackPanel));
            var cmbTestFactory = new FrameworkElementFactory(typeof(MultiComboBox));

            // The code list is fetched once, when the editor is constructed. The edited property's
            // Value passes through the converter into SelectedItemsString in both directions.
            var codeList = CodeManager.GetCodes(codeType);
            var bindingToCodeList = new Binding(".") { Mode = BindingMode.TwoWay, Source = codeList };
            var bindingToSelectedItems = new Binding("Value") { Mode = BindingMode.TwoWay, Converter = _converter };

            cmbTestFactory.SetBinding(MultiComboBox.CodeItemsProperty, bindingToCodeList);
            cmbTestFactory.SetValue(MultiComboBox.SelectedItemsStringProperty, bindingToSelectedItems);
            cmbTestFactory.SetValue(MultiComboBox.PromptProperty, Resource.Codes_Prompt);
            stackPanelFactory.AppendChild(cmbTestFactory);
            InlineEditorTemplate.VisualTree = stackPanelFactory;
        }
    }

    internal class PointCodeComboBox : CodeComboBoxEditor
    {
        public PointCodeComboBox() : base(new DefaultCodesArgumentConverter(), CodeType.Point)
        { }
    }

    internal class LinkCodeComboBox : CodeComboBoxEditor
    {
        public LinkCodeComboBox() : base(new DefaultCodesArgumentConverter(), CodeType.Link)
        { }
    }

    internal class ShapeCodeComboBox : CodeComboBoxEditor
    {
        public ShapeCodeComboBox() : base(new DefaultCodesArgumentConverter(), CodeType.Shape)
        { }
    }
}
