/*
 * Wraps one catalog part as a grid row. It builds the part's properties from the part definition
 * and creates one ConnectionPointViewModel for each connection point. It also tracks edit status,
 * the read-only flag, the image path and column definitions. A data change on the part or on a
 * connection point marks the row as Update and is forwarded through PropertyDataChangedEvent
 * unless forwarding is suppressed. IsShowValidateDialog and IsDisablePropertyChanged are pushed
 * down to the part's properties and to every connection point.
 */
using Autodesk.Aec.Content.CatalogEditor.CatalogData;
using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Media.Imaging;


namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    public class PartViewModel : DataGridRowViewModelBase
    {
        CaMgdPart part;
        ObservableCollection<ConnectionPointViewModel> connectionPoints;
        String partImagePath;
        EditStatus editStatus;
        CatalogMediator catalogMediator;

        ObservableCollection<PartColumnDefinitionViewModel> columnDefinitions;

        public PartViewModel(CaMgdPart part, CatalogMediator catalogMediator)
        {
            this.catalogMediator = catalogMediator;
            this.part = part;
            // properties and connectionPoints must both exist before the IsShowValidateDialog
            // setter below runs, because that setter writes to both.
            this.properties = new PropertiesViewModel(part, catalogMediator.GetPartDefinition(part.Industry, part.PartType));
            this.properties.PropertyDataChangedEvent += new PropertyDataChanged(properties_PropertyDataChangedEvent);
            connectionPoints = new ObservableCollection<ConnectionPointViewModel>();
            foreach (CaMgdConnectionPoint cp in this.part.ConnectionPoints)
            {
                ConnectionPointViewModel connectionPoint = new ConnectionPointViewModel(cp, part.Industry, this.catalogMediator);
                connectionPoint.PropertyDataChangedEvent += new PropertyDataChanged(connectionPoint_PropertyDataChangedEvent);
                connectionPoints.Add(connectionPoint);
            }

            this.partImagePath = catalogMediator.GetImageFilePath(this.part);
            // Every new row starts with validation dialogs on for the part and for all of its
            // connection points.
            IsShowValidateDialog = true;
            this.IsNewAgainstCatalog = false;
        }

        public event PropertyDataChanged PropertyDataChangedEvent;

        public bool IsNewAgainstCatalog
        {
            get;
            set;
        }
        public bool IsRowSelected
        {
            get { return isRowSelected; }
            set
            {
                // Any change of row selection first deselects every connection point, so neither
                // selecting nor deselecting a part keeps selected connection points.
                if (isRowSelected != value)
                {
                    RegenSelectedConnectionPoints(null);
                    isRowSelected = value;
                    OnPropertyChanged("IsRowSelected");
                }
            }

        }

        public String PartType
        {
            get
            {
                return part.PartType;
            }
        }

        public String Industry
        {
            get
            {
                return part.Industry;
            }
        }

        public CaMgdPart Part
        {
            get
            {
                return part;
            }
        }

        public EditStatus Status
        {
            get { return editStatus; }
            set
            {
                // A part marked Insert stays Insert when it is edited afterwards. Other changes,
                // such as Insert to Delete, go through.
                if (editStatus == EditStatus.Insert && value == EditStatus.Update)
                    return;

                if (editStatus != value)
                {
                    editStatus = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        public bool IsShowValidateDialog
        {
            set
            {
                this.properties.IsShowValidateDialog = value;
                foreach (ConnectionPointViewModel connectionPoint in this.connectionPoints)
                {
                    connectionPoint.IsShowValidateDialog = value;
                }
            }

            get
            {
                return this.properties.IsShowValidateDialog;
            }
        }


        public String ImagePath
        {
            get
            {
                return this.partImagePath;
            }

            set
            {
                // The comparison ignores case, so a path that differs only in case raises nothing.
                // The notification names PartImage so the bound image reloads.
                if (!String.Equals(this.partImagePath, value, StringComparison.OrdinalIgnoreCase))
                {
                    this.partImagePath = value;
                    OnPropertyChanged("PartImage");
                }
            }

        }

        public override bool IsDisablePropertyChanged
        {
            get
            {
                return this.properties.IsDisablePropertyChanged;
            }
            set
            {
                // Sets the flag on the part's properties and on every connection point. The getter
                // reads only the part's flag.
                this.properties.IsDisablePropertyChanged = value;
                foreach (ConnectionPointViewModel connectionPoint in this.connectionPoints)
                {
                    connectionPoint.IsDisablePropertyChanged = value;
                }
            }
        }

        private bool isReadOnly = true;
        public bool IsReadOnly
        {
            get
            {
                return isReadOnly;
            }

            set
            {
                if (isReadOnly != value)
                {
                    isReadOnly = value;
                    OnPropertyChanged("IsReadOnly");
                }
            }

        }

        public ObservableCollection<ConnectionPointViewModel> ConnectionPoints
        {
            get
            {
                return connectionPoints;
            }
        }

        public BitmapImage PartImage
        {
            get
            {
                // do a check if the file still exists
                if (!File.Exists(partImagePath))
                {
                    return null;
                }

                try
                {
                    // Reads the whole file and decodes the image from a memory copy. Closing the
                    // reader also closes the file stream, so the image does not hold the file
                    // open. Any read or decode error is logged and yields null.
                    FileStream fs = File.Open(partImagePath, FileMode.Open, FileAccess.Read);
                    BinaryReader br = new BinaryReader(fs);

                    FileInfo fileinfo = new FileInfo(partImagePath);
                    long numBytes = fileinfo.Length;
                    byte[] bytes = br.ReadBytes((int)numBytes);
                    br.Close();
                    MemoryStream stream = new MemoryStream(bytes);

                    BitmapImage bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    bitmapImage.StreamSource = stream;
                    bitmapImage.EndInit();
                    return bitmapImage;
                }
                catch (Exception ex)
                {
                    EditorHelper.LogErrorTrace(ex.Message);
                    return null;
                }
            }
        }

        public ObservableCollection<PartColumnDefinitionViewModel> ColumnDefinitions
        {
            get
            {
                // The columns are built once, on the first read, from the row definition for the
                // part's industry and type.
                if (columnDefinitions == null)
                {
                    PartRowDefinition rowDefinition = catalogMediator.GetPartRowDefinition(part.Industry, PartType);

                    columnDefinitions = new ObservableCollection<PartColumnDefinitionViewModel>(rowDefinition.Columns);
                }
                return columnDefinitions;
            }
            set
            {
                // Ignores the assigned value and clears the cache, so the next read rebuilds the
                // columns.
                columnDefinitions = null;
                OnPropertyChanged("ColumnDefinitions");

            }
        }

        public string PID
        {
            get { return part.PartSize; }
        }
        public string PartFamilyName
        {
            get { return part.PartFamilyName; }
        }
        public string PartFamilyId
        {
            get { return part.PartFamilyId; }
        }


        public bool HasSelectedConnectionPoint()
        {
            foreach (ConnectionPointViewModel connectionPoint in ConnectionPoints)
            {
                if (connectionPoint.IsRowSelected)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Mirrors the last list passed to RegenSelectedConnectionPoints.
        /// </summary>
        ObservableCollection<ConnectionPointViewModel> selectedCnps = new ObservableCollection<ConnectionPointViewModel>();

        /// <summary>
        /// Deselects all of this part's connection points, then selects only the ones given.
        /// Passing null just clears the selection.
        /// </summary>
        public void RegenSelectedConnectionPoints(List<Autodesk.Aec.Content.CatalogEditor.ViewModel.ConnectionPointViewModel> selectedConnectionPoints)
        {
            foreach (ConnectionPointViewModel connectionPoint in this.ConnectionPoints)
            {
                connectionPoint.IsRowSelected = false;
            }
            selectedCnps.Clear();

            if (selectedConnectionPoints != null)
            {
                foreach (ConnectionPointViewModel connectionPoint in selectedConnectionPoints)
                {
                    connectionPoint.IsRowSelected = true;
                    selectedCnps.Add(connectionPoint);
                }
            }
        }

        /// <summary>
        /// The status becomes Update unless the part is Insert, and Properties is always refreshed.
        /// The event is forwarded only while the part's properties are not suppressed.
        /// </summary>
        void properties_PropertyDataChangedEvent(object sender, PropertyDataChangedArgs e)
        {
            this.Status = EditStatus.Update;
            this.OnPropertyChanged("Properties");
            if (!this.IsDisablePropertyChanged)
            {
                if (PropertyDataChangedEvent != null)
                    PropertyDataChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Forwards at most once, and only when at least one connection point is not suppressed.
        /// For example, with three connection points where only the third is unsuppressed, the
        /// event is raised once. If all three are suppressed, it is not raised. The part's own flag
        /// is not consulted here.
        /// </summary>
        void connectionPoint_PropertyDataChangedEvent(object sender, PropertyDataChangedArgs e)
        {
            this.Status = EditStatus.Update;
            foreach (ConnectionPointViewModel connectionPoint in this.connectionPoints)
            {
                if (!connectionPoint.IsDisablePropertyChanged)
                {
                    if (PropertyDataChangedEvent != null)
                        PropertyDataChangedEvent(sender, e);
                    break;
                }
            }
        }
    }
}
