using System.Windows.Controls;

namespace Autodesk.Aec.Content.CatalogEditor.AddPartWizard.View
{
    /// <summary>
    /// Interaction logic for PartTypePageView.xaml
    /// </summary>
    public partial class PartTypePageView
    {
        public PartTypePageView()
        {
            InitializeComponent();
        }
    }
}
