/*
 * Inline property-grid editors and the converters behind them, for activity properties stored as
 * workflow InArgument values. Each editor class here builds a DataTemplate holding a StackPanel
 * with one control, whose main property is bound two-way to the property entry's Value. A
 * converter turns the stored argument into display text, and turns the user's text back into a new
 * argument. ArgumentConverter<T> handles single literals. SACodesArgumentConverter handles
 * comma-separated lists that mix quoted literals and Visual Basic expressions.
 * InArgumentStringConverter<T> also accepts input parameter names. Other editors in this folder
 * reuse these templates and bind further properties onto the StackPanel's first child.
 */
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Microsoft.VisualBasic.Activities;
using System;
using System.Activities;
using System.Activities.Expressions;
using System.Activities.Presentation;
using System.Activities.Presentation.Model;
using System.Activities.Presentation.Services;
using System.Activities.Presentation.View;
using System.Activities.Presentation.PropertyEditing;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Globalization;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    /// <summary>
    /// IsChecked is bound straight to Value with no converter, so Value has to be something
    /// IsChecked accepts, such as a bool, rather than an InArgument.
    /// </summary>
    class BoolCheckBox : PropertyValueEditor
    {
        public BoolCheckBox()
        {
            this.InlineEditorTemplate = new DataTemplate();

            FrameworkElementFactory stackPanel = new FrameworkElementFactory(typeof(StackPanel));
            FrameworkElementFactory checkBox = new FrameworkElementFactory(typeof(CheckBox));

            Binding isCheckedBinding = new Binding("Value");
            isCheckedBinding.Mode = BindingMode.TwoWay;

            checkBox.SetValue(CheckBox.IsCheckedProperty, isCheckedBinding);

            stackPanel.AppendChild(checkBox);
            this.InlineEditorTemplate.VisualTree = stackPanel;
        }
    }

    /// <summary>
    /// The template matches BoolCheckBox, but BoolArgumentConverter sits between Value and
    /// IsChecked; the AutoLink check boxes extend this class, and EnabledProperty relies on the
    /// check box being the StackPanel's first child.
    /// </summary>
    class InlineCheckBox : PropertyValueEditor
    {
        public InlineCheckBox()
        {
            this.InlineEditorTemplate = new DataTemplate();

            FrameworkElementFactory stackPanel = new FrameworkElementFactory(typeof(StackPanel));
            FrameworkElementFactory checkBox = new FrameworkElementFactory(typeof(CheckBox));

            Binding isCheckedBinding = new Binding("Value");
            isCheckedBinding.Mode = BindingMode.TwoWay;
            isCheckedBinding.Converter = new BoolArgumentConverter();
            checkBox.SetValue(CheckBox.IsCheckedProperty, isCheckedBinding);

            stackPanel.AppendChild(checkBox);
            this.InlineEditorTemplate.VisualTree = stackPanel;
        }
    }

    class InlineTextBoxEditor : PropertyValueEditor
    {
        /// <summary>
        /// The caller supplies the converter that maps Value to and from the text-box text;
        /// subclasses choose it in their base-constructor call.
        /// </summary>
        public InlineTextBoxEditor(IValueConverter _converter)
        {
            this.InlineEditorTemplate = new DataTemplate();

            FrameworkElementFactory stackPanel = new FrameworkElementFactory(typeof(StackPanel));
            FrameworkElementFactory textbox = new FrameworkElementFactory(typeof(TextBox));

            Binding binding = new Binding("Value");
            binding.Mode = BindingMode.TwoWay;

            //expression editor

            binding.Converter = _converter;
            textbox.SetValue(TextBox.TextProperty, binding);

            stackPanel.AppendChild(textbox);
            this.InlineEditorTemplate.VisualTree = stackPanel;
        }
    }

    /// <summary>
    /// Converts between an InArgument&lt;T&gt; holding a literal and the text shown in a text box.
    /// </summary>
    class ArgumentConverter<T> : IValueConverter
    {
        /// <summary>
        /// Returns the ToString text of the argument's Expression; a null value or a null
        /// Expression gives null rather than an empty string.
        /// </summary>
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                Activity<T> vbValue = (value as InArgument<T>).Expression;
                if (vbValue != null)
                {
                    return vbValue.ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// Text is parsed according to T: double, int and bool use TryParse and give null when
        /// parsing fails. For example, with T int, "12" gives a literal 12 while "1.5" gives null.
        /// Any other T yields an InArgument&lt;string&gt; of the raw text, whatever T is.
        /// </summary>
        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;

            Type t = typeof(T);
            if (t == typeof(double))
            {
                double ret = 0.0;
                if (double.TryParse(value as string, out ret))
                {
                    return new InArgument<double> { Expression = ret };
                }
                return null;
            }
            else if (t == typeof(int))
            {
                int ret = 0;
                if (int.TryParse(value as string, out ret))
                {
                    return new InArgument<int> { Expression = ret };
                }
                return null;
            }
            else if (t == typeof(bool))
            {
                bool ret = false;
                if (bool.TryParse(value as string, out ret))
                {
                    return new InArgument<bool> { Expression = ret };
                }
                return null;
            }
            else
            {
                return new InArgument<string> { Expression = value.ToString() };
            }
        }
    }

    /// <summary>
    /// StringTextBox, DoubleTextBox and Int32TextBox differ only in the T they give
    /// ArgumentConverter.
    /// </summary>
    class StringTextBox : InlineTextBoxEditor
    {
        public StringTextBox() : base(new ArgumentConverter<string>())
        {
        }
    }

    class InArgumentStringTextBox<T> : InlineTextBoxEditor
    {
        public InArgumentStringTextBox() : base(new InArgumentStringConverter<T>())
        {
        }
    }

    class DoubleTextBox : InlineTextBoxEditor
    {
        public DoubleTextBox() : base(new ArgumentConverter<double>())
        {
        }
    }

    class Int32TextBox : InlineTextBoxEditor
    {
        public Int32TextBox() : base(new ArgumentConverter<int>())
        {
        }
    }

    /// <summary>
    /// Edits a list of string arguments as a single comma-separated line of text.
    /// </summary>
    class SACodesTextBox : InlineTextBoxEditor
    {
        public SACodesTextBox() : base(new SACodesArgumentConverter())
        {
        }
    }

    class SACodesArgumentConverter : ArgumentConverter<string>
    {
        const char LiteralStartSymbol = '"';
        const char LiteralEndSymbol = '"';
        const char SeperateSymbol = ',';

        /// <summary>
        /// Each non-null argument with a non-null expression is appended in list order. Visual
        /// Basic expressions go in as their raw text, and other expressions go in as ToString text
        /// wrapped in double quotes. Every entry is followed by a comma, and the last comma is
        /// trimmed. For example, a literal A and then an expression var gives "A",var. A non-list
        /// or empty list gives null.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                List<InArgument<string>> expressions = value as List<InArgument<string>>;
                if (expressions == null || expressions.Count == 0)
                {
                    return null;
                }

                StringBuilder expText = new StringBuilder();

                foreach (InArgument<string> inarg in expressions)
                {
                    if (inarg != null && inarg.Expression != null)
                    {
               
                        if (inarg.Expression is VisualBasicValue<string>)
                        {
                            expText.Append((inarg.Expression as VisualBasicValue<string>).ExpressionText);  
                        }
                        else
                        {
                            expText.Append(LiteralStartSymbol);
                            expText.Append(inarg.Expression.ToString());
                            expText.Append(LiteralEndSymbol);
                        }

                        expText.Append(SeperateSymbol);
                    }
                }

                // remove last seperateSymbol 
                if (expText.Length != 0)
                {
                    expText.Remove(expText.Length - 1, 1);
                }

                return expText.ToString();
            }

            return null;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                List<InArgument<string>> ret = new List<InArgument<string>>();

                string str = value as string;
                // Splitting on commas happens before quote handling, so a comma inside quotes
                // still separates entries; empty and whitespace-only tokens are dropped.
                string[] arr = str.Split(new char[] { SeperateSymbol });
                foreach (string a in arr)
                {
                    string trimed = a.Trim();

                    if (!string.IsNullOrEmpty(trimed))
                    {
                        // A token at least two characters long that starts and ends with a quote
                        // becomes a literal with the quotes stripped; anything else, including a
                        // lone quote, becomes a Visual Basic expression with that text.
                        if (trimed.Length >= 2 && trimed.StartsWith(LiteralStartSymbol.ToString()) && trimed.EndsWith(LiteralEndSymbol.ToString()))
                        {
                            InArgument<string> c2 = new InArgument<string>(trimed.Substring(1, trimed.Length - 2));
                            ret.Add(c2);
                        }
                        else
                        {
                            InArgument<string> c = new InArgument<string>(new VisualBasicValue<string>(trimed));
                            ret.Add(c);
                        }
                    }
                }

                return ret;
            }

            return null;
        }
    }

    /// <summary>
    /// Lets a text box name an input parameter of type T as well as take a literal; the overrides
    /// work on InArgument&lt;T&gt; even though the base is ArgumentConverter&lt;string&gt;.
    /// </summary>
    class InArgumentStringConverter<T> : ArgumentConverter<string>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                // A Visual Basic expression shows its expression text; any other expression falls
                // back to ArgumentConverter<T>, which shows its ToString text.
                VisualBasicValue<T> exp = (value as InArgument<T>).Expression as VisualBasicValue<T>;
                if (exp != null)
                {
                    return exp.ExpressionText.ToString();
                }
                else
                {
                    return new ArgumentConverter<T>().Convert(value, targetType, parameter, culture);
                }
            }
            return null;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                string val = value.ToString();
                // The text is matched against the designer's input parameter names of type T. For
                // example, with T double and a parameter named Width, "Width" gives a Visual Basic
                // expression reading Width, "2.5" gives a literal 2.5, and "abc" gives null.
                if (ActivityDesigntime.Instance.GetInputParameterNames<T>().Contains(val))
                {
                    return new InArgument<T>(new VisualBasicValue<T>(val));
                }
                else
                {
                    // Any other text becomes a literal of type T where ArgumentConverter<T> can
                    // parse it.
                    return new ArgumentConverter<T>().ConvertBack(value, targetType, parameter, culture);
                }
            }
            return null;
        }

    }
}
