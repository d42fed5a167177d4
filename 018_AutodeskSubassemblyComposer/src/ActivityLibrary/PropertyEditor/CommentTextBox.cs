/*
 * Edits the parenthesized comment inside a display name: the text box shows only the text between
 * the parentheses, and edits are written back into the full name. CommentsConverter remembers the
 * last display name it converted, so a ConvertBack rebuilds the name from whatever Convert saw
 * last on the same converter instance.
 */
using System;
using System.Activities;
using System.Activities.Presentation;
using System.Activities.Presentation.PropertyEditing;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows;
using System.Globalization;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Microsoft.VisualBasic.Activities;
using Autodesk.SubassemblyComposer.ActivityLibrary.UserControls;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{

  class CommentTextBox : PropertyValueEditor
  {
    public CommentTextBox()
    {
      this.InlineEditorTemplate = new DataTemplate();

      FrameworkElementFactory stackPanel = new FrameworkElementFactory(typeof(StackPanel));
      // Despite the variable name, the control built here is a TextBox.
      FrameworkElementFactory comboBox = new FrameworkElementFactory(typeof(TextBox));

      Binding binding = new Binding("Value");
      binding.Mode = BindingMode.TwoWay;
      
      // The converter belongs to the single Binding in the template, so the remembered display
      // name is shared by every text box created from this template.
      binding.Converter = new CommentsConverter();
      comboBox.SetValue(TextBox.TextProperty, binding);

      stackPanel.AppendChild(comboBox);
      this.InlineEditorTemplate.VisualTree = stackPanel;
    }
  }



    class CommentsConverter : IValueConverter
    {
        /// <summary>
        /// Holds the last non-empty display name seen by Convert; an empty or non-string value
        /// leaves it unchanged.
        /// </summary>
        string oldDisplayName = null; //pass a display name
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string ret = string.Empty;
            string displayName = value as string;
            if (!string.IsNullOrEmpty(displayName))
            {
                ret = ExtractComment(displayName);
                oldDisplayName = displayName;
            }
            return ret;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string inputText = value as string;

            // If Convert never received a non-empty name, oldDisplayName is null and an empty name
            // is used instead.
            return InjectComment(oldDisplayName ?? string.Empty, inputText);
        }

        /// <summary>
        /// Takes the text between the first '(' and the last ')', so nested parentheses stay in.
        /// For example, "Point (left (a))" gives "left (a)". Without a properly ordered pair, the
        /// result is an empty string.
        /// </summary>
        public static string ExtractComment(string displayName)
        {
            string comments = string.Empty;

            int indexOfComments = displayName.IndexOf('(');
            int lastIndexOfComments = displayName.LastIndexOf(')');
            if (indexOfComments >= 0 && lastIndexOfComments >= 0 && lastIndexOfComments > indexOfComments)
            {
                comments = displayName.Substring(indexOfComments + 1, lastIndexOfComments - indexOfComments - 1);
            }

            return comments;
        }

        /// <summary>
        /// For example, "Point (old)" with "new" gives "Point (new)", and "Point" with "new" gives
        /// "Point (new)". "Point (old)" with an empty or null comment cuts at the first '(' and
        /// gives "Point " with its trailing space kept.
        /// </summary>
        public static string InjectComment(string displayName, string newComment)
        {
            string ret = displayName;

            int indexOfComments = displayName.IndexOf('(');
            int lastIndexOfComments = displayName.LastIndexOf(')');

            if (!string.IsNullOrEmpty(newComment))
            {
                if (indexOfComments >= 0 && lastIndexOfComments >= 0 && lastIndexOfComments > indexOfComments)
                {
                    ret = displayName.Substring(0, indexOfComments + 1) + newComment + displayName.Substring(lastIndexOfComments);
                }
                else
                {
                    ret = displayName.Trim() + " (" + newComment + ")";
                }
            }
            else
            {
                // An empty comment removes everything from the first '(' onward, even when no ')'
                // follows it.
                if (indexOfComments >= 0)
                {
                    ret = displayName.Substring(0, indexOfComments);
                }
            }

            return ret;
        }
    }
}
