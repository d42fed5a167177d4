/*
 * Binds the four startup radio buttons to one StartupOption property on the inherited data
 * context. Each binding uses the same converter and passes its own StartupBehaviorOption as the
 * parameter, so a button's IsChecked follows whether its option is the current value. Because the
 * bindings name no source, the data context must supply StartupOption.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;

using Autodesk.Aec.Content.CatalogEditor.ViewModel;
using Autodesk.Aec.Content.CatalogEditor.Common;

namespace Autodesk.Aec.Content.CatalogEditor
{
    /// <summary>
    /// Interaction logic for CatalogEditorOptionStartup.xaml
    /// </summary>
    public partial class CatalogEditorOptionStartup : UserControl
    {
        public CatalogEditorOptionStartup()
        {
            InitializeComponent();
            // Bind the radio buttons
            StartupBehaviorOptionToBoolConverter boolConverter = new StartupBehaviorOptionToBoolConverter();

            Binding imperialBinding = new Binding("StartupOption");
            imperialBinding.Converter = boolConverter;
            imperialBinding.ConverterParameter = StartupBehaviorOption.NewImperialOption;
            this.RadioNewImperialOption.SetBinding(RadioButton.IsCheckedProperty, imperialBinding);

            Binding metricBinding = new Binding("StartupOption");
            metricBinding.Converter = boolConverter;
            metricBinding.ConverterParameter = StartupBehaviorOption.NewMetricOption;
            this.RadioNewMetricOption.SetBinding(RadioButton.IsCheckedProperty, metricBinding);

            Binding latestBinding = new Binding("StartupOption");
            latestBinding.Converter = boolConverter;
            latestBinding.ConverterParameter = StartupBehaviorOption.OpenLatestOption;
            this.RadioOpenLatestOption.SetBinding(RadioButton.IsCheckedProperty, latestBinding);

            Binding nothingBinding = new Binding("StartupOption");
            nothingBinding.Converter = boolConverter;
            nothingBinding.ConverterParameter = StartupBehaviorOption.OpenNothing;
            this.RadioOpenNothing.SetBinding(RadioButton.IsCheckedProperty, nothingBinding);
        }
    }
}
