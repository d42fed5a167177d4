/*
 * Builds the About dialog in code. It is a window that sizes to its content, cannot be resized and
 * opens centred on its owner. It holds a stacked panel with the product's short name in bold, the
 * version, the licence line and an OK button that closes it.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Autodesk.SubassemblyComposer.WorkflowEditorUI.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    /// <summary>
    /// The About dialog: the product's short name, its version and its licence line.
    /// </summary>
    internal class AboutBox : Window
    {
        public AboutBox()
        {
            Title = Resource.AboutBox_Title;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // The version comes from the executing assembly and is placed into the version text's
            // format string.
            var version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            var panel = new StackPanel { Margin = new Thickness(16) };
            panel.Children.Add(new TextBlock { Text = Resource.ProductName_Short, FontWeight = FontWeights.Bold });
            panel.Children.Add(new TextBlock { Text = string.Format(Resource.AboutBox_Version, version) });
            panel.Children.Add(new TextBlock { Text = string.Format(Resource.AboutBox_Lisence, Resource.ProductName_Short) });
            // Because OK is both the default and the cancel button, Enter and Esc both close the
            // dialog.
            var ok = new Button { Content = "OK", Width = 75, IsDefault = true, IsCancel = true, Margin = new Thickness(0, 12, 0, 0), HorizontalAlignment = HorizontalAlignment.Right };
            ok.Click += (sender, e) => Close();
            panel.Children.Add(ok);
            Content = panel;
        }
    }
}
