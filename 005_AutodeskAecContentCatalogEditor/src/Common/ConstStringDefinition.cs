/*
 * Holds shared static strings, such as template catalog file names, folder names, column names and
 * a dialog id. It also provides an attached property that turns a Grid into a two-column form
 * built from a collection of column view models. Setting the property clears the grid and adds one
 * row per attribute, with a label in column 0 and an editor in column 1. Required attributes come
 * first, then the rest. Only assigning the property rebuilds the grid; items added to or removed
 * from the collection afterward do not change it.
 */
using System.Collections.Generic;
using System.Windows;

namespace Autodesk.Aec.Content.CatalogEditor.Common
{
    using Controls = System.Windows.Controls;
    using Data = System.Windows.Data;

    /// <summary>
    /// define the constant string in the catalog editor
    /// </summary>
    public class ConstStringDefinition
    {
        public ConstStringDefinition()
        {
        }

        #region Field
        public static string TEMPLATE_IMPERIAL_CATALOG = "PressurePipesIDMCatalog_Imperial.sqlite";
        public static string TEMPLATE_METRIC_CATALOG = "PressurePipesIDMCatalog_Metric.sqlite";
        public static string COMPANY_AUTODESK = "Autodesk";
        public static string APPLICATION_NAME = "Content Catalog Editor 2014";
        public static string FOLDER_NAME_DWG = "dwg";
        public static string FOLDER_NAME_IMG = "img";

        /// <summary>
        /// Taken from the schema constants. CatalogMediator.GetPartsByPartFamilyName filters parts
        /// on this column.
        /// </summary>
        public static string PARTFAMILYNAME_COL = CaMgdSchemaConstants.PartFamilyName;
        /// <summary>
        /// AddRowsToGrid compares attribute names with this value to decide when to drop options
        /// whose ID is "-1".
        /// </summary>
        public static string FIDMANUFACTURER_COL = "FID_MANUFACTURER";

        public static string MANUFACTURER_DIALOG_ID = "IM_MANUFACTURER";
        #endregion
    }

    public class GridBindableRowsBehavior
    {
        /// <summary>
        /// The change callback is where the grid is actually built. Assigning a new collection
        /// rebuilds the grid, and assigning null leaves it as it is.
        /// </summary>
        public static readonly DependencyProperty BindableRowsProperty = DependencyProperty.RegisterAttached("BindableRows",
                                                                                                              typeof(System.Collections.ObjectModel.ObservableCollection<CatalogData.PartColumnDefinitionViewModel>),
                                                                                                              typeof(GridBindableRowsBehavior),
                                                                                                              new UIPropertyMetadata(null, BindableRowsPropertyChanged));
        public static System.Collections.ObjectModel.ObservableCollection<CatalogData.PartColumnDefinitionViewModel> GetBindableRows(DependencyObject target)
        {
            return (System.Collections.ObjectModel.ObservableCollection<CatalogData.PartColumnDefinitionViewModel>)target.GetValue(BindableRowsProperty);
        }

        public static void SetBindableRows(DependencyObject target, System.Collections.ObjectModel.ObservableCollection<CatalogData.PartColumnDefinitionViewModel> value)
        {
            target.SetValue(BindableRowsProperty, value);
        }

        /// <summary>
        /// Adds only the attributes whose IsRequired equals the flag. beginRowId is passed by
        /// reference so a second call continues numbering after the first. For example, two
        /// required and three optional attributes fill rows 0–1, then rows 2–4.
        /// </summary>
        private static void AddRowsToGrid(Controls.Grid gridView, System.Collections.ObjectModel.ObservableCollection<CatalogData.PartColumnDefinitionViewModel> rows, ref int beginRowId, bool isRequired)
        {
            foreach (CatalogData.PartColumnDefinitionViewModel attr in rows)
            {
                if (attr.IsRequired != isRequired)
                {
                    continue;
                }
                //Add row and column definition, Two elements each row
                gridView.RowDefinitions.Add(new Controls.RowDefinition());

                Controls.TextBlock textBlock = new Controls.TextBlock();
                textBlock.Text = attr.ToString("*", null);
                textBlock.Margin = new Thickness(3);
                gridView.Children.Add(textBlock);
                textBlock.TextWrapping = TextWrapping.Wrap;
                textBlock.SetValue(Controls.Grid.RowProperty, beginRowId);
                textBlock.SetValue(Controls.Grid.ColumnProperty, 0);

                // Binds to the data context's Properties indexer with the attribute name. An
                // attribute named Width, for example, binds to Properties[Width].
                Data.Binding bindto = new Data.Binding(string.Format("Properties[{0}]", attr.Name));
                if (attr.DataType == CatalogData.UIDataType.DATA_LIST)
                {
                    // The selected value is the option's ID, while the text shown comes from
                    // ReferenceData.
                    Controls.ComboBox combox = new Controls.ComboBox();
                    if (string.Equals(attr.Name, ConstStringDefinition.FIDMANUFACTURER_COL))
                    {
                        List<CatalogData.PropertyReferenceData> filterSource = new List<CatalogData.PropertyReferenceData>();
                        foreach (CatalogData.PropertyReferenceData refData in attr.SelectOptions)
                        {
                            if (!string.Equals(refData.ID, "-1"))
                            {
                                filterSource.Add(refData);
                            }
                        }
                        combox.ItemsSource = filterSource;
                    }
                    else
                    {
                        combox.ItemsSource = attr.SelectOptions;
                    }
                    combox.DisplayMemberPath = "ReferenceData";
                    combox.Margin = new Thickness(3);
                    combox.SelectedValuePath = "ID";
                    combox.ToolTip = attr.Tooltip;
                    // IsEnabled is cleared as well, because a non-editable ComboBox ignores
                    // IsReadOnly and would still allow a selection to be picked.
                    combox.IsReadOnly = attr.IsReadOnly;
                    combox.IsEnabled = !attr.IsReadOnly;

                    combox.SetBinding(Controls.Primitives.Selector.SelectedValueProperty, bindto);
                    gridView.Children.Add(combox);

                    combox.SetValue(Controls.Grid.ColumnProperty, 1);
                    combox.SetValue(Controls.Grid.RowProperty, beginRowId);
                }
                else
                {
                    Controls.TextBox textBox = new Controls.TextBox();
                    textBox.SetBinding(Controls.TextBox.TextProperty, bindto);
                    textBox.Margin = new Thickness(3);

                    gridView.Children.Add(textBox);

                    textBox.ToolTip = attr.Tooltip;
                    // A read-only TextBox stays enabled, so its text can still be selected and its
                    // tooltip still appears.
                    textBox.IsReadOnly = attr.IsReadOnly;
                    
                    //Must after textBox
                    textBox.SetValue(Controls.Grid.RowProperty, beginRowId);
                    textBox.SetValue(Controls.Grid.ColumnProperty, 1);

                }

                beginRowId++;
            }
        }

        private static void BindableRowsPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            Controls.Grid gridView = source as Controls.Grid;
            // Null values and targets that are not Grids are ignored, which leaves any existing
            // rows in place.
            if (e.NewValue != null && gridView != null)
            {
                System.Collections.ObjectModel.ObservableCollection<CatalogData.PartColumnDefinitionViewModel> rows = e.NewValue as
                                                                                                                            System.Collections.ObjectModel.ObservableCollection<CatalogData.PartColumnDefinitionViewModel>;
                // Row definitions and children already added are cleared when
                // the property is set again.
                gridView.RowDefinitions.Clear();
                gridView.Children.Clear();
                // A single counter is shared across both passes, so optional rows follow the
                // required ones without a gap.
                int begin = 0;
                AddRowsToGrid(gridView, rows, ref begin, true);
                AddRowsToGrid(gridView, rows, ref begin, false);
            }
        }
    }
}
