/*
 * Holds the catalog and subassembly settings edited in a property grid, loads them from a packet's
 * catalog XML and configuration file, and reports user edits through the UnsavedSetting event. The
 * subassembly setters and version changes go through OnModifySetting, which clears IsSaved and
 * raises the event unless the IsLoading flag is set. Constructors, Clear and LoadFromPkt set that
 * flag around their bulk assignments, so loading never looks like an edit. The editor classes give
 * the property grid inline templates parsed from XAML strings: file pickers for the image and help
 * paths, and a major/minor version editor made of key-filtered VersionTextBox controls whose
 * enabled state follows the version's CanEdit flag.
 */
using Autodesk.SubassemblyComposer.FileAccess;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Activities.Presentation.PropertyEditing;
using System.Xml.Serialization;
using System.Windows.Controls;
using System.IO;
using System.Text;
using System.Windows.Markup;

namespace Autodesk.SubassemblyComposer.WorkflowEditor
{
    /// <summary>
    /// The settings of a packet, which includes subassembly and catalog information.
    /// </summary>
    public class PacketSettings
    {
        /// <summary>
        /// Category strings used by the attributes below to group properties in the property grid.
        /// </summary>
        private const string CATEGORY1 = "Category";
        private const string CATEGORY2 = "Subassembly";

        /// <summary>
        /// While true, OnModifySetting does nothing, so assignments made during construction, Clear
        /// or LoadFromPkt neither clear IsSaved nor raise UnsavedSetting.
        /// </summary>
        private bool IsLoading = false;

        private string _categoryName;
        private string _saName;
        private string _saDescription; 
        private string _saImage;
        private string _saHelpFile;


        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the property is saved.
        /// </summary>
        [Browsable(false)]
        public bool IsSaved { get; set; }        

        /// <summary>
        /// Gets or sets the name of the catalog.
        /// </summary>
        [Browsable(false)]
        [Category(CATEGORY1), DisplayName("Category Name"), Description("Naming Rule:\nEnter a name starting with a letter followed by any combination of alphanumeric characters including underline.")]
        public string CategoryName
        {
            get { return _categoryName; }
            set { _categoryName = value; }
        }


        /// <summary>
        /// Gets or sets the description of the catalog.
        /// </summary>
        [Browsable(false)]
        [Category(CATEGORY1), DisplayName("Description")]
        public String CategoryDescription { get; set; }

        /// <summary>
        /// Gets or sets the image of the catalog.
        /// </summary>
        [Browsable(false)]
        [Category(CATEGORY1), DisplayName("Image"), Description("Defines the image file for the icon that appears for the catalog in the catalog browser. \r\n        Images used for catalogs and subassemblies should be a 64-by-64 pixel image. \r\n        Valid image file types include .bmp, .gif, .jpg, and .png."), Editor(typeof(PicturePickerEditor), typeof(PropertyValueEditor))]
        public string CategoryImage { get; set; }

        /// <summary>
        /// Gets or sets the name of the subassembly.
        /// </summary>
        [Category(CATEGORY2), DisplayName("\u200B\u200BSubassembly Name"), Description("Naming Rule:\nEnter a name starting with a letter followed by any combination of alphanumeric characters including underline.")]
        public string SAName 
        { 
            get
            {
                return _saName;
            }
            set
            {
                // The check runs before the field changes, so a rejected name keeps the old value
                // and raises no unsaved notification. Inside constructors and LoadFromPkt the
                // FormatException propagates to the caller.
                if(!NamingRules.VerifyParamName(value))
                    throw new System.FormatException(Resource.Message_NameRules);
               
                _saName = value;
                OnModifySetting();
            }
        }

        /// <summary>
        /// Gets or sets the description of the subassembly.
        /// </summary>
        [Category(CATEGORY2), DisplayName("\u200BDescription")]
        public string SADescription
        {
            get
            {
                return _saDescription;
            }
            set
            {
                _saDescription = value;
                OnModifySetting();
            }
        }

        /// <summary>
        /// Gets or sets the version of the subassembly.
        /// </summary>
        [Category(CATEGORY2), DisplayName("\u200BVersion(Major.Minor)"), Editor(typeof(VersionValueEditor), typeof(PropertyValueEditor)), Description("Update the version as you make changes to the subassembly. Use the Major version for large changes and the Minor version for small changes. It is recommended to only increment the version upward.\n\nThe version will appear as a read only value in Civil 3D.")]
        public SubassemblyVersion SAVersion { get; set; }

        /// <summary>
        /// Gets or sets the previous version of the subassembly.
        /// </summary>
        [Browsable(false)]
        public SubassemblyVersion OpenSAVersion { get; set; }

        /// <summary>
        /// Gets or sets the image of the subassembly.
        /// </summary>
        [Category(CATEGORY2), DisplayName("Image"), Description("Sets the image used to identify the subassembly to users."), Editor(typeof(PicturePickerEditor), typeof(PropertyValueEditor))]
        public string SAImage 
        {
            get
            {
                return _saImage;
            }
            set
            {
                _saImage = value;
                OnModifySetting();
            }
        }


        /// <summary>
        /// Gets or sets the help file of the subassembly.
        /// </summary>
        [Category(CATEGORY2), DisplayName("Help file"), Editor(typeof(HelpFilePickerEditor), typeof(PropertyValueEditor)),]
        public string SAHelpFile 
        {
            get
            {
                return _saHelpFile;
            }
            set
            {
                _saHelpFile = value;
                OnModifySetting();
            }
        }

        /// <summary>
        /// Gets or sets the workflow.
        /// </summary>
        [Browsable(false)]
        public WorkflowInDesign Workflow { get; set; }

        #endregion

        #region Ctor
        public PacketSettings()
        {
            // The loading bracket keeps defaultInit's assignments from being reported as unsaved
            // edits.
            StartLoading();

            defaultInit();           

            FinishLoading();
        }
        

        public PacketSettings(WorkflowInDesign workflow)
        {
            StartLoading();

            Workflow = workflow;

            defaultInit();

            FinishLoading();
        }
        
        public PacketSettings(WorkflowInDesign workflow, string saName, string categoryName)
        {
            StartLoading();

            Workflow = workflow;
            // Goes through the validating setter, so a name that breaks the naming rule makes this
            // constructor throw FormatException.
            SAName = saName;
            CategoryName = categoryName;

            defaultInit();

            FinishLoading();
        }

        /// <summary>
        /// Gives the settings a fresh version object and hooks its ModifyVersion event, so edits in
        /// the version editor reach OnModifySetting. OpenSAVersion is a separate default object,
        /// and IsSaved starts true.
        /// </summary>
        private void defaultInit()
        {          
            SAVersion = new SubassemblyVersion();
            SAVersion.ModifyVersion += OnModifyVersion;
            OpenSAVersion = new SubassemblyVersion();
            IsSaved = true;
        }
        #endregion


        /// <summary>
        /// Clear the packet setttings.
        /// </summary>
        public void Clear()
        {
            // Set directly rather than through StartLoading, with the same effect: the setter
            // calls below do not mark the settings unsaved.
            IsLoading = true;

            // Detached from the old version object before it is replaced, so later changes to that
            // object no longer reach this instance.
            SAVersion.ModifyVersion -= OnModifyVersion;

            CategoryDescription = string.Empty;
            CategoryImage = string.Empty;
            // The name fields are written to their backing fields and bypass the setters; for
            // SAName this skips the naming check that an empty string would otherwise go through.
            _categoryName = string.Empty;
            
            SADescription = string.Empty;
            SAImage = string.Empty;
            _saName = string.Empty;
            SAHelpFile = string.Empty;
            
            // New default version objects replace the old ones.
            SAVersion = new SubassemblyVersion();
            OpenSAVersion = new SubassemblyVersion();
            IsSaved = true;

            IsLoading = false;
        }

        /// <summary>
        /// Load the packet setttings from PktStructure.
        /// </summary>
        public void LoadFromPkt(PktStructure pktStructure)
        {
            StartLoading();

            CategoryItem categoryItem;

            // The packet's catalog file is deserialized into a CategoryItem. Every subassembly
            // field below is read from the first entry of its tool collection, and any further
            // entries are ignored.
            categoryItem = (CategoryItem)SerializerManager.DeserializeFromXml<CategoryItem>(pktStructure.AtcFile);

            // Unhooked before SAVersion is replaced below, so the previous version object stops
            // forwarding changes to this instance.
            if(SAVersion!=null)
            {
                SAVersion.ModifyVersion -= OnModifyVersion;
            }
            
            CategoryName = categoryItem.Properties.Name;
            CategoryDescription = categoryItem.Properties.Description;
            // An empty or missing image source yields null. Otherwise the stored relative path is
            // joined to the working folder; for example, source img.png in working folder W gives
            // W\img.png. The subassembly image and help file below follow the same rule.
            CategoryImage = string.IsNullOrEmpty(categoryItem.Properties.Images.Image.Source) ? null : Path.Combine(pktStructure.WorkingFolder, categoryItem.Properties.Images.Image.Source);
            
            // Uses the validating setter, so a stored name that breaks the naming rule throws from
            // here.
            SAName = categoryItem.Tools.ToolCollection[0].Name;
            SADescription = categoryItem.Tools.ToolCollection[0].Properties.Description;
            SAImage = string.IsNullOrEmpty(categoryItem.Tools.ToolCollection[0].Images.Image.Source) ? null : Path.Combine(pktStructure.WorkingFolder, categoryItem.Tools.ToolCollection[0].Images.Image.Source);
            SAHelpFile = string.IsNullOrEmpty(categoryItem.Tools.ToolCollection[0].HelpItem.HelpFile) ? null : Path.Combine(pktStructure.WorkingFolder, categoryItem.Tools.ToolCollection[0].HelpItem.HelpFile);

            // The CreatedWith version in the packet's configuration file decides how the version
            // is read. If versions are available, the tool's stored version string is parsed, and
            // an empty string gives a default version. Otherwise the version is forced to 0.0,
            // with the second constructor argument set to true.
            if(SubassemblyVersion.IsAvailableInSACVersion( CfgFileAccess.LoadConfiguration(pktStructure.CfgFile).CreatedWith.VersionNumber))
            {
                SAVersion = string.IsNullOrEmpty(categoryItem.Tools.ToolCollection[0].Data.AeccDbSubassembly.Version) ? new SubassemblyVersion() : new SubassemblyVersion(categoryItem.Tools.ToolCollection[0].Data.AeccDbSubassembly.Version, false);
            }
            else
            {
                SAVersion = new SubassemblyVersion("0.0", true);
            }

            // Built from the string form instead of sharing the object, so later edits to
            // SAVersion leave this snapshot of the opened version unchanged.
            OpenSAVersion = new SubassemblyVersion(SAVersion.ToString(), false);

            // Hooked only after every assignment, so the loaded version raises nothing.
            SAVersion.ModifyVersion += OnModifyVersion;
            
            IsSaved = true;
            FinishLoading();
        }


        /// <summary>
        /// Let users modify the version of the subassembly.
        /// </summary>
        public void EnableVersionEdit()
        {
            // CanEdit is bound to IsEnabled on both version boxes in VersionValueEditor's
            // template, so this unlocks them and DisableVersionEdit locks them again.
            SAVersion.CanEdit = true;
        }

        /// <summary>
        /// Prevent users to modify the version of the subassembly.
        /// </summary>
        public void DisableVersionEdit()
        {
            SAVersion.CanEdit = false;
        }

        /// <summary>
        /// When the settings are modified, notify the MainWindow or WorkflowEditor.
        /// </summary>
        public event EventHandler<EventArgs> UnsavedSetting;

        #region Private

        /// <summary>
        /// Compares a dotted version string part by part against a fixed base of four numbers. It
        /// returns true only when the string is strictly greater at the first part that differs.
        /// For example, "13.6" ties on 13 and then wins on 6 &gt; 5, giving true, while "13.5" ties
        /// on both compared parts and gives false.
        /// </summary>
        private bool CheckSACVersion(string SACVersion)
        {
            if(string.IsNullOrEmpty(SACVersion))
            {
                return false;
            }

            string[] afterVersions = SACVersion.Split(new char[] { '.' });

            int[] baseVersions = { 13, 5, 131, 0 };

            // Only as many parts as both arrays share are compared, so "14" checks just the first
            // part and any parts beyond the fourth are ignored.
            int compareLength = afterVersions.Length > baseVersions.Length ? baseVersions.Length : afterVersions.Length;

            // A non-numeric part makes int.Parse throw, and the catch below treats that as not
            // newer.
            try
            {
                // It is unlikely to create subassembly in VS, so we don't need to compare whether the product line is not the same
                for (int i = 0; i < compareLength; i++)
                {
                    if (int.Parse(afterVersions[i]) < baseVersions[i])
                        return false;
                    if (int.Parse(afterVersions[i]) > baseVersions[i])
                        return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            

            // Reached when every compared part equals the base, including a shorter string that
            // matches a prefix of it.
            return false;
        }
        #endregion

        #region Events

        /// <summary>
        /// Forwards a change reported by the current SAVersion, so version edits are tracked the
        /// same way as other subassembly edits.
        /// </summary>
        private void OnModifyVersion(object sender, EventArgs e)
        {
            OnModifySetting();
        }

        /// <summary>
        /// When the settings are modified, notify the MainWindow or WorkflowEditor.
        /// </summary>
        private void OnModifySetting()
        {
            // While loading, both the IsSaved change and the notification are suppressed.
            if (!IsLoading)
            {
                IsSaved = false;
                // Raised with a null sender and null arguments, so handlers cannot use either to
                // tell which setting changed.
                if (UnsavedSetting != null)
                    UnsavedSetting(null, null);
            }
        }

        #endregion

        #region Utility
        private void StartLoading()
        {
            IsLoading = true;

        }

        private void FinishLoading()
        {
            IsLoading = false;
        }
        #endregion
    }

    /// <summary>
    /// A picker control that latch into the Property palette for image files
    /// </summary>
    internal class PicturePickerEditor : DialogPropertyValueEditor
    {
        public PicturePickerEditor()
        {
            // The inline template shows a small image and a read-only path, both bound one way to
            // the property value. Its EditModeSwitchButton targets dialog mode, so clicking it
            // makes the property grid call ShowDialog.
            string customEditor =
                @"
                <DataTemplate
                    xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'
                    xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'
                    xmlns:pe='clr-namespace:System.Activities.Presentation.PropertyEditing;assembly=System.Activities.Presentation'>
                    <DockPanel LastChildFill='True'>
                        <pe:EditModeSwitchButton TargetEditMode='Dialog' Name='EditButton' 
                                    DockPanel.Dock='Right'>...</pe:EditModeSwitchButton>
                        <Image Width='22' Source='{Binding Path=Value, Mode=OneWay}' />
                        <TextBox Text='{Binding Path=Value, Mode=OneWay}' Margin='2,0,0,0' 
                                 VerticalAlignment='Center' BorderThickness='0' IsReadOnly='True'/>
                    </DockPanel>
                </DataTemplate>";

            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(customEditor)))
            {
                // XamlReader parses the string once per editor instance into the DataTemplate the
                // grid uses inline.
                InlineEditorTemplate = XamlReader.Load(stream) as DataTemplate;
            }
        }

        public override void ShowDialog(PropertyValue propertyValue, System.Windows.IInputElement commandSource)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.DefaultExt = ".jpg";
            dlg.Filter = "Image Files (*.jpg, *.gif, *.bmp, *.png)|*.jpg;*.gif;*.bmp;*.png";
            dlg.Multiselect = false;
            dlg.Title = "Select Image";
            bool? dialogResult = dlg.ShowDialog();
            // ShowDialog returns a nullable bool. Only an explicit OK writes the full chosen path
            // into the property, so cancelling or closing the dialog leaves the old value.
            if (dialogResult == true)
            {
                propertyValue.Value = dlg.FileName;
            }
        }
    }

    internal class HelpFilePickerEditor : DialogPropertyValueEditor
    {
        public HelpFilePickerEditor()
        {
            // Same layout as the image picker, but without the image preview.
            string customEditor =
                @"
                <DataTemplate
                    xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'
                    xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'
                    xmlns:pe='clr-namespace:System.Activities.Presentation.PropertyEditing;assembly=System.Activities.Presentation'>
                    <DockPanel LastChildFill='True'>
                        <pe:EditModeSwitchButton TargetEditMode='Dialog' Name='EditButton' 
                                    DockPanel.Dock='Right'>...</pe:EditModeSwitchButton>
                        <TextBox Text='{Binding Path=Value, Mode=OneWay}' Margin='2,0,0,0' 
                                 VerticalAlignment='Center' BorderThickness='0' IsReadOnly='True'/>
                    </DockPanel>
                </DataTemplate>";

            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(customEditor)))
            {
                InlineEditorTemplate = XamlReader.Load(stream) as DataTemplate;
            }
        }

        public override void ShowDialog(PropertyValue propertyValue, System.Windows.IInputElement commandSource)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            // The trailing *.* in the single filter entry lets any file be chosen, not only the
            // listed document types.
            dlg.Filter = "Select Files |*.htm;*.html;*.pdf;*.doc;*.docx;*.txt;*.*";
            dlg.Multiselect = false;
            dlg.Title = "Select Help File";
            bool? dialogResult = dlg.ShowDialog();
            if (dialogResult == true)
            {
                propertyValue.Value = dlg.FileName;
            }
        }
    }

    public class VersionTextBox : TextBox
    {
        /// <summary>
        /// Receives the WPF Key enum cast to an integer. Only the commented groups pass, and every
        /// other key, including letters and the period, is rejected.
        /// </summary>
        private bool IsValidKey(int k)
        {
            if ((34 <= k && k <= 43)     // Numeric
                || (74 <= k && k <= 83)  // Numpad
                || (k == 32)             // Delete
                || (k == 2))           // BackSpace
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void CheckKey(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (IsValidKey((int)e.Key))
            {
                return;
            }
            else
            {
                // Marking the key event handled stops the rejected key from being processed
                // further by the text box.
                e.Handled = true;
            }
        }



        private void ValidateNumber(object sender, TextChangedEventArgs e)
        {
            // Removes one leading zero per change. Assigning Text raises TextChanged again, so
            // "007" becomes "07" and then "7", while a lone "0" is kept.
            if (this.Text.Length > 1 && this.Text.StartsWith("0"))
            {
                Text = this.Text.Substring(1);
                // Puts the caret at the end after the text is replaced, so further typing appends
                // digits.
                CaretIndex = this.Text.Length;
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            
            // Both handlers are attached when the template is applied rather than in a
            // constructor.
            this.KeyDown += CheckKey;
            this.TextChanged += ValidateNumber; 
        }
    }

    // Control that empowers the PropertyEditor
    internal class VersionValueEditor : PropertyValueEditor
    {
        public VersionValueEditor()
        {
            // The my namespace names the WorkflowEditor assembly, which must contain
            // VersionTextBox for XamlReader to resolve it at run time. The two boxes bind to
            // Value.Major and Value.Minor of the SubassemblyVersion, and both are enabled only
            // while Value.CanEdit is true.
            string customEditor =
                @"
                <DataTemplate
                    xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'
                    xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'
                    xmlns:my='clr-namespace:Autodesk.SubassemblyComposer.WorkflowEditor;assembly=WorkflowEditor'
                    xmlns:pe='clr-namespace:System.Activities.Presentation.PropertyEditing;assembly=System.Activities.Presentation'>
                    <DockPanel LastChildFill='False'>
                        <my:VersionTextBox Text='{Binding Path=Value.Major}' ToolTip='Major Version' Width='60' VerticalAlignment='Center' BorderThickness='1' IsEnabled='{Binding Path=Value.CanEdit}'/>
                        <Label>.</Label>
                        <my:VersionTextBox Text='{Binding Path=Value.Minor}' ToolTip='Minor Version' Width='60' VerticalAlignment='Center' BorderThickness='1' IsEnabled='{Binding Path=Value.CanEdit}'/>
                    </DockPanel>
                </DataTemplate>";

            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(customEditor)))
            {
                // The parsed template becomes the inline editor for SAVersion, as named in its
                // Editor attribute.
                InlineEditorTemplate = XamlReader.Load(stream) as DataTemplate;
            }
        }
    }
}
