/*
 * Shows the about window. After XAML setup it points the rich-text box at the about file path from
 * EditorHelper. Hyperlinks inside the text open their target through the shell.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;

using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.Common.UI;

namespace Autodesk.Aec.Content.CatalogEditor
{
    /// <summary>
    /// Interaction logic for AboutDialog.xaml
    /// </summary>
    public partial class AboutDialog : Window
    {
        public AboutDialog()
        {
            InitializeComponent();
            AboutBox.RtfFile = EditorHelper.AboutFilePath;
        }

        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // Starting the absolute URI as a process lets the system's default handler open it;
            // marking the event handled keeps the window from trying to navigate itself.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}
