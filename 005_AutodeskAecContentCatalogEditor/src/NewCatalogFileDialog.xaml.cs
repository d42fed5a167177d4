/*
 * Dialog for creating a catalog file with a chosen unit system. UnitString pairs a unit value with
 * localized display text. The view model offers Imperial and Metric, starts on Imperial, and keeps
 * the Unit enum and the selected list item in step. Callers can therefore work with the enum while
 * a bound list works with the items. OK returns true from ShowDialog.
 */
using VisualLibrary = Autodesk.UtilityDesign.VisualLibrary;

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.Properties;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;

namespace Autodesk.Aec.Content.CatalogEditor
{
    /// <summary>
    /// Interaction logic for NewCatalogFileDialog.xaml
    /// </summary>
    public partial class NewCatalogFileDialog : Window
    {
        public NewCatalogFileDialog()
        {
            InitializeComponent();
        }

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            // Close the window with result true
            this.DialogResult = true;
            this.Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }

    public class UnitString
    {
        private CaMgdUnitSystem unit;
        private string display;

        public UnitString(CaMgdUnitSystem unit, string display)
        {
            this.unit = unit;
            this.display = display;
        }

        public CaMgdUnitSystem Unit
        { get { return unit; } }

        /// <summary>
        /// Returning the display text lets a list with no item template show the localized name.
        /// </summary>
        public override string ToString()
        {
            return display;
        }
    }
    
    public class NewCatalogFileDialogViewModel : UIContextBase
    {
        private UnitString selectedCatalogUnit;
        
        public NewCatalogFileDialogViewModel()
        {
            // Each display text is looked up using the enum member's name as the resource key. The
            // Imperial instance is reused as the first list element, so the starting selection is
            // the same object as a list item.
            selectedCatalogUnit = new UnitString(CaMgdUnitSystem.Imperial,
                Resources.ResourceManager.GetString(CaMgdUnitSystem.Imperial.ToString(), Resources.Culture));
            CatalogUnits = new List<UnitString> { selectedCatalogUnit, 
                new UnitString(CaMgdUnitSystem.Metric, Resources.ResourceManager.GetString(CaMgdUnitSystem.Metric.ToString(), Resources.Culture)) };
        }

        public CaMgdUnitSystem Unit
        {
            get
            {
                return SelectedCatalogUnit.Unit;
            }
            set
            {
                // Looks up the list item for the requested unit. Setting Metric while Imperial is
                // selected picks the second item and notifies. A unit with no item leaves the
                // selection unchanged.
                if (SelectedCatalogUnit.Unit != value)
                {
                    foreach (UnitString item in CatalogUnits)
                    {
                        if (item.Unit == value)
                        {
                            SelectedCatalogUnit = item;
                            break;
                        }
                    }
                }
            }
        }

        public List<UnitString> CatalogUnits
        { get; private set; }

        public UnitString SelectedCatalogUnit
        {
            get { return selectedCatalogUnit; }
            set
            {
                // Uses reference comparison, so a different instance with the same unit still
                // counts as a change; only this property raises a notification, and Unit gets none
                // of its own.
                if (!Object.ReferenceEquals(selectedCatalogUnit, value))
                {
                    selectedCatalogUnit = value;
                    OnPropertyChanged("SelectedCatalogUnit");
                }
            }
        }
    }
}
