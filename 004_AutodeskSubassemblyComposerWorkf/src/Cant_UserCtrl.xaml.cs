/*
 * Lets the user edit cant parameters in a two-column grid, and the preview-value column changes
 * its editor for each row. The pivot-type row gets a fixed three-choice combo box. The left-rail
 * and right-rail rows get combo boxes filled with point numbers read from point-creating geometry
 * activities. Every other row gets a text box. The constructor builds these editing templates
 * once, and each is bound two-way to the row's Value, which is written back only on lost focus.
 * OnBeginningEdit saves the old value and refills the lists before it picks a template.
 * OnCellEditEnding reads that saved value to undo non-numeric delta-elevation input, so it depends
 * on OnBeginningEdit having run first for the same edit.
 */
using System;
using System.Activities.Presentation.Model;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel;
using Autodesk.SubassemblyComposer.WorkflowEditorUI.Resources;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    public partial class CantUserCtrl : UserControl
    {
        /// <summary>
        /// This collection is the fixed ItemsSource of the pivot combo template, so clearing and
        /// refilling it in OnBeginningEdit changes what the combo shows without building a new
        /// template.
        /// </summary>
        private ObservableCollection<string> _cantPivotItemSource = new ObservableCollection<string>();
        private ObservableCollection<string> _leftRailItemSource = new ObservableCollection<string>();
        private ObservableCollection<string> _rightRailItemSource = new ObservableCollection<string>();
        /// <summary>
        /// Holds the row's Value as it was when the current preview-value edit began;
        /// OnCellEditEnding puts it back when the new text is not a number.
        /// </summary>
        private string _oldValue;
        private DataTemplate cantPivotCombo;
        private DataTemplate leftRailCombo;
        private DataTemplate rightRailCombo;
        private DataTemplate textTemplate;

        public CantUserCtrl()
        {
            InitializeComponent();

            // Each template is built in code so its ItemsSource can point straight at a field
            // collection; the SelectedItem binding uses the row's Value and the LostFocus trigger.
            cantPivotCombo = new DataTemplate();
            cantPivotCombo.DataType = typeof(ComboBox);

            FrameworkElementFactory fefComboBox1 = new FrameworkElementFactory(typeof(ComboBox));
            Binding bindingItem1 = new Binding();
            bindingItem1.Source = _cantPivotItemSource;
            fefComboBox1.SetBinding(ItemsControl.ItemsSourceProperty, bindingItem1);
            Binding bindingSelectedItem1 = new Binding("Value");
            bindingSelectedItem1.Mode = BindingMode.TwoWay;
            bindingSelectedItem1.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            fefComboBox1.SetBinding(Selector.SelectedItemProperty, bindingSelectedItem1);
            cantPivotCombo.VisualTree = fefComboBox1;

            leftRailCombo = new DataTemplate();
            leftRailCombo.DataType = typeof(ComboBox);

            FrameworkElementFactory fefComboBox2 = new FrameworkElementFactory(typeof(ComboBox));
            Binding bindingItem2 = new Binding();
            bindingItem2.Source = _leftRailItemSource;
            fefComboBox2.SetBinding(ItemsControl.ItemsSourceProperty, bindingItem2);
            Binding bindingSelectedItem2 = new Binding("Value");
            bindingSelectedItem2.Mode = BindingMode.TwoWay;
            bindingSelectedItem2.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            fefComboBox2.SetBinding(Selector.SelectedItemProperty, bindingSelectedItem2);
            leftRailCombo.VisualTree = fefComboBox2;

            rightRailCombo = new DataTemplate();
            rightRailCombo.DataType = typeof(ComboBox);

            FrameworkElementFactory fefComboBox3 = new FrameworkElementFactory(typeof(ComboBox));
            Binding bindingItem3 = new Binding();
            bindingItem3.Source = _rightRailItemSource;
            fefComboBox3.SetBinding(ItemsControl.ItemsSourceProperty, bindingItem3);
            Binding bindingSelectedItem3 = new Binding("Value");
            bindingSelectedItem3.Mode = BindingMode.TwoWay;
            bindingSelectedItem3.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            fefComboBox3.SetBinding(Selector.SelectedItemProperty, bindingSelectedItem3);
            rightRailCombo.VisualTree = fefComboBox3;

            // This fallback editor is a text box bound to Value, also updated only on lost focus,
            // which is why PushEditorText is needed when a commit happens.
            textTemplate = new DataTemplate();
            textTemplate.DataType = typeof(TextBox);

            FrameworkElementFactory fefTextBox1 = new FrameworkElementFactory(typeof(TextBox));
            Binding bindingText = new Binding("Value");
            bindingText.Mode = BindingMode.TwoWay;
            bindingText.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            fefTextBox1.SetBinding(TextBox.TextProperty, bindingText);
            textTemplate.VisualTree = fefTextBox1;

            // The edit handlers find the preview column by comparing its header string, so they
            // only work because these headers are set here.
            cantDataGrid.Columns[0].Header = Resource.Cant_Header_Cant_Parameter;
            cantDataGrid.Columns[1].Header = Resource.Cant_Header_PreviewValue;

            cantDataGrid.BeginningEdit += new EventHandler<DataGridBeginningEditEventArgs>(OnBeginningEdit);
            cantDataGrid.CellEditEnding += new EventHandler<DataGridCellEditEndingEventArgs>(OnCellEditEnding);
        }

        private void OnBeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            if (e.Column.Header as string == Resource.Cant_Header_PreviewValue)
            {
                CantParamViewModel row = e.Row.Item as CantParamViewModel;
                // The value is saved before any editing template is applied, so a failed numeric
                // check can restore exactly what was there.
                _oldValue = row.Value;

                List<string> pointNums = new List<string>();
                // Point numbers are gathered in list order from each CreatePoint or CreateAuxPoint
                // activity, taken from the literal string expression of its PointNumber argument;
                // duplicates are kept.
                foreach (ModelItem item in ActivityDesigntime.Instance.GeometryActivities)
                {
                    if (item.ItemType.Name == "CreatePoint" || item.ItemType.Name == "CreateAuxPoint")
                    {
                        var pointNo = (((item.Properties["PointNumber"].ComputedValue) as System.Activities.InArgument<string>).Expression as System.Activities.Expressions.Literal<string>).Value;
                        pointNums.Add(pointNo);
                    }
                }

                // Column 1 is a template column whose CellEditingTemplate is replaced on every
                // edit, so it shows whichever editor was chosen last.
                var viewtologic = cantDataGrid.Columns[1] as DataGridTemplateColumn;

                if (row.Name == Resource.Cant_Pivot_Type)
                {
                    // The list is cleared first so repeated edits do not pile up duplicate
                    // entries.
                    _cantPivotItemSource.Clear();
                    _cantPivotItemSource.Add(Resource.Cant_Left_Rail);
                    _cantPivotItemSource.Add(Resource.Cant_Center_Line);
                    _cantPivotItemSource.Add(Resource.Cant_Right_Rail);

                    viewtologic.CellEditingTemplate = cantPivotCombo;
                }
                else if (row.Name == Resource.Cant_Left_Rail)
                {
                    _leftRailItemSource.Clear();
                    foreach (string pointNum in pointNums)
                    {
                        _leftRailItemSource.Add(pointNum);
                    }

                    viewtologic.CellEditingTemplate = leftRailCombo;
                }
                else if (row.Name == Resource.Cant_Right_Rail)
                {
                    _rightRailItemSource.Clear();
                    foreach (string pointNum in pointNums)
                    {
                        _rightRailItemSource.Add(pointNum);
                    }

                    viewtologic.CellEditingTemplate = rightRailCombo;
                }
                else
                {
                    viewtologic.CellEditingTemplate = textTemplate;
                }
            }
        }

        private void OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.Column.Header as string == Resource.Cant_Header_PreviewValue)
            {
                var row = e.Row.Item as CantParamViewModel;
                if (row.Name == Resource.Cant_LeftRail_DeltaElevation || row.Name == Resource.Cant_RightRail_DeltaElevation)
                {
                    if (e.EditAction == DataGridEditAction.Commit)
                    {
                        // The text box sends its text to Value only on lost focus, which may not
                        // have happened yet when the edit commits. Pushing it here makes the check
                        // below see what was typed. On cancel nothing is pushed, so the stored
                        // Value is checked as it stands.
                        PushEditorText(e.EditingElement);
                    }
                    double enterValue;
                    // For example, "1.5" parses and is kept, while "abc" fails, shows the warning
                    // and puts _oldValue back. Parsing follows the current culture.
                    if (!double.TryParse(row.Value, out enterValue))
                    {
                        MessageBox.Show(Resource.Cant_InvalidInput, Resource.Message_WarningCaption,
                            MessageBoxButton.OK, MessageBoxImage.Warning);
                        row.Value = _oldValue;
                    }
                }
            }
        }

        /// <summary>
        /// Looks for the text box either as the editing element itself or as its first visual
        /// child, which is what a template column hands over. If neither is a TextBox, nothing is
        /// pushed.
        /// </summary>
        private static void PushEditorText(FrameworkElement editingElement)
        {
            TextBox textBox = editingElement as TextBox;
            if (textBox == null && editingElement != null && VisualTreeHelper.GetChildrenCount(editingElement) > 0)
            {
                textBox = VisualTreeHelper.GetChild(editingElement, 0) as TextBox;
            }
            if (textBox != null)
            {
                BindingExpression expression = textBox.GetBindingExpression(TextBox.TextProperty);
                if (expression != null)
                {
                    expression.UpdateSource();
                }
            }
        }
    }
}
