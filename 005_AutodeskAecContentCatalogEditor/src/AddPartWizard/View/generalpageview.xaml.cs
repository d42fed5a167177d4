using System.Windows.Controls;

namespace Autodesk.Aec.Content.CatalogEditor.AddPartWizard.View
{
    /// <summary>
    /// Interaction logic for GeneralPageView.xaml
    /// </summary>
    public partial class GeneralPageView
    {
        public GeneralPageView()
        {
            InitializeComponent();
        }
    }
}
