using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    // it has a heading paragraph
    // a scrollable area for command link buttons
    //  each command link button shows its text
    // a close button at the bottom

    public partial class CommandLinkWindow : Window
    {
        private const string darkBlueHex = "#003399";
        /// <summary>
        /// Registered under the name "buttonCollection", which is what the XAML ItemsSource binds
        /// to. With DataContext set to the window, renaming either side leaves the button list
        /// empty.
        /// </summary>
        private static readonly DependencyProperty ButtonsProperty =
            DependencyProperty.Register("buttonCollection", typeof(List<CommandLinkStyleButton>), typeof(CommandLinkWindow), new PropertyMetadata(null));

        private List<CommandLinkStyleButton> _commandLinksCollection
        {
            get => (List<CommandLinkStyleButton>) GetValue(ButtonsProperty);
            set => SetValue(ButtonsProperty, value);
        }

        public string DlgResult { get; set; }

        private void onInit()
        {
            InitializeComponent();
            // The window is its own DataContext so that the ItemsControl binding resolves against
            // buttonCollection.
            this.DataContext = this;

            this._commandLinksCollection = new List<CommandLinkStyleButton>();
            var bc = new System.Windows.Media.BrushConverter();
            this.headings.Foreground = (System.Windows.Media.Brush) bc.ConvertFrom(darkBlueHex);
        }

        public CommandLinkWindow(
            string title,
            string text,
            // create a button for each string in `commandLinks`
            string[] commandLinks
        ) {
            onInit();

            this.Title = title;
            this.headings.Text = text;

            // set up the command link buttons
            this._commandLinksCollection = new List<CommandLinkStyleButton>();
            foreach (string content in commandLinks)
            {
                CommandLinkStyleButton button = new CommandLinkStyleButton(content, this.commandLink_Click);
                _commandLinksCollection.Add(button);
            }

            // Update window height
            this.commandLinksRow.Height = new GridLength(CommandLinkStyleButton.buttonHeightDefault * this._commandLinksCollection.Count);
            // The window grows by 40 per button. For example, three buttons add 120 to the XAML
            // height of 160, giving 280.
            this.Height = this.Height + CommandLinkStyleButton.buttonHeightDefault * this._commandLinksCollection.Count;
            // DlgResult starts as the Cancel text, so closing by the Cancel button, Esc or the
            // title bar reports cancel.
            this.DlgResult = Autodesk.SubassemblyComposer.WorkflowEditorUI.Resources.Resource.Cancel;
        }

        public void updateHeadingHeight(int newHeight) {
            // The height arithmetic below assumes the heading row still holds the 80 set in XAML.
            this.headingRow.Height = new GridLength(newHeight);
            // subtract default height of 80 included in predefined window height
            this.Height = this.Height - 80 + newHeight;
        }

        public void updateCommandLinksRowHeight(int newButtonHeight) {
            // This assumes the rows are still at buttonHeightDefault. For example, changing three
            // buttons to 50 each changes the window height by -120 + 150 = +30.
            int newRowHeight = newButtonHeight * this._commandLinksCollection.Count;
            // subtract default height of 40
            this.Height = this.Height - (CommandLinkStyleButton.buttonHeightDefault * this._commandLinksCollection.Count) + newRowHeight;
            this.commandLinksRow.Height = new GridLength(newRowHeight);
            // This is a static shared by every CommandLinkStyleButton. It stays in effect for
            // later windows until RestoreDefaultHeight is called.
            CommandLinkStyleButton.UpdateActualHeight(newButtonHeight);
        }

        // close window when cancel button is clicked
        private void buttonCancel_Click(object sender, RoutedEventArgs args)
        {
            this.Close();
        }

        // set this.DlgResult = the text of selected button
        // close window when any button on commandlink is clicked
        private void commandLink_Click(object sender, RoutedEventArgs args)
        {
            // Text holds the string without the arrow, so DlgResult equals the caller's entry in
            // commandLinks.
            this.DlgResult = (sender as CommandLinkStyleButton).Text;
            this.Close();
        }
    }
}
