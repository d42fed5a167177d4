/*
 * Text control that shows a formatted string and can switch into an in-place edit mode, reporting
 * each finished edit through a bubbling TextChanged routed event that listeners can veto. Text,
 * IsEditable, IsInEditMode and TextFormat are dependency properties whose CLR wrappers also raise
 * PropertyChanged, including for the derived FormattedText. Editing starts by setting
 * IsInEditMode, which records the current text in oldText; the edit box handlers then end the edit
 * on Enter, Escape or lost focus, and a vetoed or cancelled edit restores oldText.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Autodesk.Aec.Content.CatalogEditor.Common.UI
{
    public class TextChangedEventArgs<T> : RoutedPropertyChangedEventArgs<T>
    {
        public  TextChangedEventArgs(T oldValue, T newValue, RoutedEvent routedEvent)
            :base(oldValue,newValue,routedEvent)
        {
            // Result starts true; a TextChanged handler sets it to false to reject the new text,
            // and the control then restores the text it had when editing began.
            this.Result = true;
        }

        public bool Result { get; set; }
    }

    /// <summary>
    /// Interaction logic for EditableTextBlock.xaml
    /// </summary>
    public partial class EditableTextBlock : UserControl,INotifyPropertyChanged
    {
        /// <summary>
        /// Text captured when editing begins, used to restore the value on Escape or a rejected
        /// change.
        /// </summary>
        string oldText;
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text",
            typeof(string),
            typeof(EditableTextBlock),
            new FrameworkPropertyMetadata(string.Empty,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
                new PropertyChangedCallback(OnTextChanged)
                ));
        public static readonly DependencyProperty IsEditableProperty = DependencyProperty.Register("IsEditable",
            typeof(bool),
            typeof(EditableTextBlock),
            new PropertyMetadata(true));
        public static readonly DependencyProperty IsInEditModeProperty = DependencyProperty.Register("IsInEditMode",
            typeof(bool),
            typeof(EditableTextBlock),
            new PropertyMetadata(false));
        public static readonly DependencyProperty TextFormatProperty = DependencyProperty.Register("TextFormat",
            typeof(string),
            typeof(EditableTextBlock),
            new FrameworkPropertyMetadata("{0}",
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
                new PropertyChangedCallback(OnTextFormatChanged)
                ));


        /// <summary>
        /// Making the control focusable lets focus return to it after the edit box closes; clearing
        /// FocusVisualStyle hides the focus rectangle.
        /// </summary>
        public EditableTextBlock()
        {
            InitializeComponent();
            this.Focusable = true; 
            this.FocusVisualStyle = null;
        }

        #region Properties
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                SetValue(TextProperty, value);
                OnPropertyChanged("Text");
                OnPropertyChanged("FormattedText");
            }
        }
        /// <summary>
        /// Routes dependency-property changes, including those from bindings, through the CLR
        /// setter so PropertyChanged fires for Text and FormattedText; the repeated SetValue
        /// carries the same value and does not call back again.
        /// </summary>
        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The property has changed, do something about it.
            EditableTextBlock editableText = (EditableTextBlock)d;

            // Assign the local variable to the value
            editableText.Text = (string)e.NewValue;
        }

        public bool IsEditable
        {
            get { return (bool)GetValue(IsEditableProperty); }
            set 
            {
                SetValue(IsEditableProperty, value);
                OnPropertyChanged("IsEditable");
            }
        }

        /// <summary>
        /// When IsEditable is false, reads return false and writes are ignored, so edit mode cannot
        /// be entered on a read-only control.
        /// </summary>
        public bool IsInEditMode
        {
            get 
            {
                if (IsEditable)
                {
                    return (bool)GetValue(IsInEditModeProperty);
                }
                return false;
            }
            set 
            {
                if (IsEditable)
                {
                    if (value)
                    {
                        oldText = Text;
                    }
                    SetValue(IsInEditModeProperty, value);
                    OnPropertyChanged("IsInEditMode");
                }
            }
        }

        public string TextFormat
        {
            get 
            { 
                return (string)GetValue(TextFormatProperty);
            }
            set 
            {
                // An empty format is replaced by "{0}" so FormattedText still shows the plain
                // text.
                if (value == "")
                {
                    value = "{0}";
                }
                SetValue(TextFormatProperty, value);
                OnPropertyChanged("FormattedText");
            }
        }

        private static void OnTextFormatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The property has changed, do something about it.
            EditableTextBlock editableText = (EditableTextBlock)d;

            // Assign the local variable to the value
            editableText.TextFormat = (string)e.NewValue;
        }

        public string FormattedText
        {
            get 
            { 
                // E.g. TextFormat "[{0}]" with Text "Pipe" gives "[Pipe]".
                return string.Format(TextFormat,Text);
            }
        }
        #endregion

        #region Event
        public static readonly RoutedEvent TextChangedEvent = EventManager.RegisterRoutedEvent("TextChanged",
          RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<string>), typeof(EditableTextBlock));

        public event RoutedPropertyChangedEventHandler<string> TextChanged
        {
            add
            {
                AddHandler(TextChangedEvent, value);
            }
            remove
            {
                RemoveHandler(TextChangedEvent, value);
            }
        }

        protected virtual void OnValueChanged(TextChangedEventArgs<string> args)
        {
            RaiseEvent(args);
        }
        #endregion

        #region Event handler
        /// <summary>
        /// When the edit box appears it takes focus, records the starting text and selects it all
        /// so typing replaces the old value.
        /// </summary>
        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            textBox.Focus();
            oldText = Text;
            textBox.SelectAll();
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving edit mode first, then raising TextChanged with the old and new text; a
            // handler that sets Result to false causes the old text to be put back.
            IsInEditMode = false;
            TextChangedEventArgs<string> args = new TextChangedEventArgs<string>(oldText, Text,TextChangedEvent );
            OnValueChanged(args);
            if (!args.Result)
            {
                Text = oldText;
            }
            // Explicitly set the focus to this control.
			this.Focus();
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Key.Enter and Key.Return are the same value. Enter keeps the typed text; Escape
            // restores the text recorded when editing started, before leaving edit mode raises
            // TextChanged, so listeners see the text unchanged.
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                IsInEditMode = false;
                e.Handled = true;
            }
            else if (e.Key == Key.Escape)
            {
                Text = oldText;
                IsInEditMode = false;
                e.Handled = true;
            }
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
        #endregion
    }
}
