/*
 * Wraps one connection point as a grid row. It builds the row's properties from the connection
 * point and the industry's connection point definition. When property data changes, it refreshes
 * Properties and passes the event on to its own subscribers, which include PartViewModel.
 * Selection uses the base class field, and the validate-dialog flag passes through to the
 * properties.
 */
namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    public class ConnectionPointViewModel : DataGridRowViewModelBase
    {
        
        CaMgdConnectionPoint connectionPoint;

        public event PropertyDataChanged PropertyDataChangedEvent;

        public ConnectionPointViewModel(CaMgdConnectionPoint connectionPoint, string industry, Common.CatalogMediator catalogMediator)
        {
            this.connectionPoint = connectionPoint;
            // Assigns the base class's properties field, which the base class itself never
            // creates.
            properties = new PropertiesViewModel(connectionPoint, catalogMediator.GetConnectionPointDefinition(industry));
            this.properties.PropertyDataChangedEvent += new PropertyDataChanged(properties_PropertyDataChangedEvent);
        }

        /// <summary>
        /// Notifies before forwarding, so bindings refresh even when nobody listens to the event.
        /// </summary>
        void properties_PropertyDataChangedEvent(object sender, PropertyDataChangedArgs e)
        {
            this.OnPropertyChanged("Properties");
            if (PropertyDataChangedEvent != null)
                PropertyDataChangedEvent(sender, e);
        }



        public bool IsRowSelected
        {
            get { return isRowSelected; }
            set
            {
                if (isRowSelected != value)
                {
                    isRowSelected = value;
                    this.OnPropertyChanged("IsRowSelected");
                }
            }
        }


        public bool IsShowValidateDialog
        {
            set
            {
                this.properties.IsShowValidateDialog = value;
            }
            get
            {
                return this.properties.IsShowValidateDialog;
            }
        }
    }
}
