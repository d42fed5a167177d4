/*
 * Combo-box editors for enum-typed activity properties. EnumComboBox<T> builds an inline template
 * whose EnumComboControl<T> lists every value of T. The control's selected item is bound two-way
 * to the property Value through a supplied converter, and the subclasses choose T and that
 * converter. EnumArgumentConverter<T> maps an InArgument<T> to the member's display name and back.
 * LinkComboBox reuses GeneralComboBox with the designer's valid link names.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Activities;
using System.Activities.Presentation;
using System.Activities.Presentation.PropertyEditing;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class RoundByCombobox : EnumComboBox<RoundByEnum>
    {
        public RoundByCombobox() : base(new EnumArgumentConverter<RoundByEnum>())
        {

        }
    }


    class EnumArgumentConverter<T> : EnumDisplayNameConverter
        where T : struct
    {
        /// <summary>
        /// The expression's ToString text must parse as a member name of T, or Enum.Parse throws; a
        /// value that is not an InArgument&lt;T&gt; gives null.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var inArgEnumType = value as InArgument<T>;
            if (inArgEnumType != null)
            {
                return GetEnumDisplayName(Enum.Parse(typeof(T), inArgEnumType.Expression.ToString()));
            }
            return null;
        }

        /// <summary>
        /// Compares the value's text with the display name of each member, in the order
        /// Enum.GetValues returns them, and wraps the first match in a literal argument; no match
        /// gives null.
        /// </summary>
        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            foreach (var m in Enum.GetValues(typeof(T)))
            {
                var t = GetEnumDisplayName(m);
                if (value.ToString() == t)
                {
                    return new InArgument<T>() { Expression = (T)m };
                }
            }
            return null;
        }
    }

    class CurveTypeComboBox : EnumComboBox<CurveType>
    {
        public CurveTypeComboBox() : base(new Autodesk.SubassemblyComposer.WorkflowEngine.EnumGeneralConverter<CurveType>())
        {
            
        }
    }

    class EnumComboControl<T> : ComboBox
        where T : struct
    {
        public EnumComboControl()
        {
            // The item list comes from calling Enum.GetValues(typeof(T)) through an
            // ObjectDataProvider and then passes through PointGeometryTypeCollectionConverter
            // before it becomes ItemsSource.
            ObjectDataProvider dataProvider = new ObjectDataProvider();
            dataProvider.ObjectType = typeof(Enum);
            dataProvider.MethodName = "GetValues";
            dataProvider.MethodParameters.Add(typeof(T));

            Binding binding = new Binding();
            binding.Source = dataProvider;

            binding.Converter = new PointGeometryTypeCollectionConverter();

            SetBinding(ItemsControl.ItemsSourceProperty, binding);
        }

        /// <summary>
        /// Binds SelectedItem to a named property of source. A null argument throws
        /// ArgumentNullException, and a missing property or one whose type is not exactly T throws
        /// InvalidOperationException.
        /// </summary>
        public void BindSelectedItem(object source, string propName)
        {
            if (source == null || propName == null) throw new ArgumentNullException();

            var prop = source.GetType().GetProperty(propName);
            if (prop == null || prop.PropertyType != typeof(T)) throw new InvalidOperationException();

            Binding selectedItemBinding = new Binding(propName);
            selectedItemBinding.Source = source;
            selectedItemBinding.Mode = BindingMode.TwoWay;
            selectedItemBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;

            selectedItemBinding.Converter = new EnumGeneralConverter<T>();
            SetBinding(Selector.SelectedItemProperty, selectedItemBinding);
        }
    }

    class EnumComboBox<T> : PropertyValueEditor
        where T : struct
    {
        /// <summary>
        /// Without an argument, the editor uses EnumGeneralConverter&lt;T&gt;.
        /// </summary>
        public EnumComboBox() : this(new EnumGeneralConverter<T>())
        {

        }

        public EnumComboBox(IValueConverter converter)
        {
            this.InlineEditorTemplate = new DataTemplate();

            FrameworkElementFactory stackPanel = new FrameworkElementFactory(typeof(StackPanel));
            FrameworkElementFactory enumCombobox = new FrameworkElementFactory(typeof(EnumComboControl<T>));

            Binding selectedItemBinding = new Binding("Value");
            selectedItemBinding.Mode = BindingMode.TwoWay;
            selectedItemBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            selectedItemBinding.Converter = converter;
            // Setting the binding on the factory makes every combo box created from the template
            // select the entry that the converter produces from Value.
            enumCombobox.SetValue(Selector.SelectedItemProperty, selectedItemBinding);

            stackPanel.AppendChild(enumCombobox);
            this.InlineEditorTemplate.VisualTree = stackPanel;
        }
    }

    class LinkComboBox : GeneralComboBox
    {
        /// <summary>
        /// The valid-link-names view is read from the designer selection once, when the editor is
        /// constructed.
        /// </summary>
        public LinkComboBox()
            : base(new StringArgumentConverter(), WorkflowDesigntime.ActivityDesigntime.Instance.Selection.ValidLinkNamesView)
        {

        }
    }
}
