/*
 * Connects to a feature data provider chosen by provider name and publishes the resulting
 * connection id as a bindable output. It also supplies a toolbox item with a localized name. The
 * work is delegated to a ConnectImpl, built by ConnectImplFactory from the provider name. That
 * object is rebuilt when the name changes and after deserialization, and it supplies validation
 * rules and verb titles. Connection settings are kept in a Hashtable. DynamicConnectionParameters
 * turns this table into workflow parameter bindings for markup serialization and loads it back. A
 * password stays out of the markup when login information is needed; it goes to the registry under
 * a per-activity value name instead. The designer also gets an input editor, a summary of
 * parameters for display, and verbs that add layer or schema activities bound to the connection
 * id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Workflow.ComponentModel.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Security.Permissions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Resources;
using System.Windows.Controls;

using Autodesk.Gis.Map.Workflow.ComponentModel;
using Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors;
using Autodesk.Gis.Map.Workflow.Resource;
using Autodesk.Gis.Map.Workflow.Services;

namespace Autodesk.Gis.Map.Workflow.Activities
{
    /// <summary>
    /// Defines the toolbox item for the atvitiy: ConnectToFdoDataStore
    /// </summary>
    public class ConnectToFDODataStoreToolboxItem : ActivityToolboxItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type"></param>
        public ConnectToFDODataStoreToolboxItem(Type type)
            : base(type)
        {
            // The toolbox shows the localized label; the deserialization constructor below does no
            // extra setup.
            this.DisplayName = LocalizedStrings.GetString("ConnectToFDODataStore");
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public ConnectToFDODataStoreToolboxItem(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base( info,context )
        {

        }

    }

    /// <summary>
    /// This activity connet to any FDO provider(OSGeo.Sdf/Shp/...) to generate a connection Id.
    /// </summary>
    [ToolboxBitmap(typeof(ConnectToFdoDataStore), "Resources.connect_to_feature_source_database_14x14.ico")]
    [Description("ConnectToFDODataStore")]
    [ToolboxItem(typeof(ConnectToFDODataStoreToolboxItem))]
    [DesignerSerializer(typeof(DynamicPropertySerializer), typeof(System.Workflow.ComponentModel.Serialization.WorkflowMarkupSerializer))]
    public class ConnectToFdoDataStore : MapSequence
    {
		/// <summary>
        /// Define the FDO service parameter
        /// </summary>
        private const string Service = "Service";
        /// <summary>
        /// Define FDO service server parameter
        /// </summary>
        private const string Server = "Server";
        /// <summary>
        /// Define the data source name of FDO
        /// </summary>
        private const string DataSourceName = "DataSourceName";
        /// <summary>
        /// Define the oracle feature server parameter
        /// </summary>
        private const string FeatureServer = "FeatureServer";

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ConnectToFdoDataStore()
        {
            // Defaults to the SDF provider and builds a matching ConnectImpl right away, so the
            // designer and validation have an implementation before any provider is picked.
            InitializeComponent();
            this.providerName = "OSGeo.SDF";
            this.connectionImpl = ConnectImplFactory.CreateConnection(providerName, this);
            // The binding collection is owned by this activity and refilled each time
            // DynamicConnectionParameters is read.
            dynamicConnectionParameters = new WorkflowParameterBindingCollection(this);

            this.DisplayName = LocalizedStrings.GetString("ConnectToFDODataStore");
        }
        #endregion

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "ConnectToFdoDataStore";
        }

        #region Properties

        /// <summary>
        /// get or set the name of the provider to be connected
        /// </summary>
        [MapCategory("Required Input Parameters")]
        [Browsable(false)]
        public string ProviderName
        {
            get
            {
                return providerName;
            }
            set
            {
                // Setting the same name again keeps the existing ConnectImpl; only a real change
                // makes the factory build a new one.
                if (providerName == value)
                    return;

                providerName = value;
                this.connectionImpl = ConnectImplFactory.CreateConnection(providerName, this);
            }
        }

        /// <summary>
        /// get or set the FileName of the sdf data source
        /// </summary>
        [Browsable(false)]
        [BindEditorProperty(true, true, true)]
        [MapWorkflowDescription("FileName")]
        [FileUIEditorParameters("SDFFileFilter", "SelectSdfFile", false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [MapCategory("Required Input Parameters")]
        [MapWorkflowDisplayName("FileName")]
        public string FileName
        {
            get
            {
                return (string)GetValue(FileNameProperty);
            }
            set
            {
                SetValue(FileNameProperty, value);
            }
        }
            
        /// <summary>
        /// get or set the generated connect id
        /// </summary>
        [Browsable(false)]
        [BindingRules(typeof(string), "Connection ID")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [MapCategory("OutputParameters")]
        [MapWorkflowDescription("IdentifierForTheConnection")]
        [MapWorkflowDisplayName("Label_ConnectionId")]
        public string Id
        {
            get
            {
                return (string)GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Get or set if the provider other than FDO sdf/shp should input username and password
        /// </summary>
        [Browsable(false)]
        public bool NeedLoginInfo
        {
            get
            {
                return needLoginInfo;
            }
            set
            {
                needLoginInfo = value;
            }
        }

        /// <summary>
        /// Get or set the registry value name under which the password is stored
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public string PasswordValueName
        {
            get
            {
                return passwordValueName;
            }
            set
            {            
                // Any earlier registry entry is removed before the new name is stored. This
                // happens even when the new name is the same, so callers that want the password
                // kept must write it again after this setter.
                if( passwordValueName != null )
                {
                    Utility.RemovePassordFromRegistry(passwordValueName);
                }
                passwordValueName = value;
            }
        }

        /// <summary>
        /// Connection parameters as workflow parameter bindings
        /// </summary>
        [Description("Dynamic properties to store various connection parameters")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(false)]
        public WorkflowParameterBindingCollection DynamicConnectionParameters
        {
            get
            {
                // Rebuilt from connectionParameters on every read, so the bindings always mirror
                // the Hashtable rather than piling up entries from earlier reads.
                dynamicConnectionParameters.Clear();

                foreach (string key in connectionParameters.Keys)
                {
                    string value = connectionParameters[key].ToString();

                    // When login information is needed, the password is kept out of the bindings
                    // and therefore out of the serialized markup. With NeedLoginInfo false, a
                    // Password key is serialized like any other key.
                    if (NeedLoginInfo && key == "Password")
                    {
                        string storageValueName = getValueNameForPassword();
                        // Assigning the name clears the registry entry stored under the old name.
                        // The password is then written again only if @RememberPassword is present,
                        // so without that flag no password stays stored.
                        PasswordValueName = storageValueName;
                        if (connectionParameters.Contains("@RememberPassword"))
                        {
                            // Store password to register table. The key is storageValueName. 
                            Utility.SetPasswordToRegistry(storageValueName, value);
                        }
                    }
                    else
                    {
                        // Username, @RememberPassword and every other key become string-valued
                        // bindings under their own names.
                        WorkflowParameterBinding binding = new WorkflowParameterBinding(key);
                        binding.Value = value;
                        dynamicConnectionParameters.Add(binding);
                    }
                }

                return dynamicConnectionParameters;
            }
            set
            {
                dynamicConnectionParameters = value;

                //load the connection parameters
                foreach (WorkflowParameterBinding binding in dynamicConnectionParameters)
                {
                    // The indexer adds new keys and overwrites existing ones, so a duplicate
                    // parameter name keeps the value of the last binding.
                    ConnectionParameters[binding.ParameterName] = binding.Value;
                }

                // The password is restored only after the loop, because getValueNameForPassword
                // reads Service, Server, DataSourceName or FeatureServer from the just-loaded
                // table. It must produce the same name that the getter used when the password was
                // stored.
                if (ConnectionParameters.Contains("@RememberPassword"))
                {
                    object valueObject = Utility.GetPasswordFromRegistry(getValueNameForPassword());
                    if (valueObject != null)
                    {
                        ConnectionParameters["Password"] = valueObject.ToString();
                    }
                }
            }
        }

        private string getValueNameForPassword()
        {
            // Builds the registry value name from the activity Name plus the first present key in
            // the fixed order Service, Server, DataSourceName, FeatureServer. For example, an
            // activity named Connect1 with Service set to orcl gives Connect1_orcl. If none of
            // these keys is present, the name is just Connect1.
            string valueName = this.Name;
            if (connectionParameters.Contains(Service))
            {
                valueName += "_" + connectionParameters[Service].ToString();
            }
            else if (connectionParameters.Contains(Server))
            {
                valueName += "_" + connectionParameters[Server].ToString();
            }
            else if (connectionParameters.Contains(DataSourceName))
            {
                valueName += "_" + connectionParameters[DataSourceName].ToString();
            }
            else if (connectionParameters.Contains(FeatureServer))
            {
                valueName += "_" + connectionParameters[FeatureServer].ToString();
            }

            return valueName;
        }



        /// <summary>
        /// Connection parameters
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Hashtable ConnectionParameters
        {
            get
            {
                return connectionParameters;
            }
            set
            {
                connectionParameters = value;
            }
        }
        #endregion

        /// <summary>
        /// Sequence activity can not parse some of provider name as "OSGeo.SQLite",
        /// So we do a workaround to reset the provider name
        /// </summary>
        /// <param name="serviceProvider"></param>
        protected override void OnActivityExecutionContextLoad(IServiceProvider serviceProvider)
        {
            // Uses only the part after the first dot and matches it, ignoring case, as a substring
            // of each entry in ConnectionParametersEditor.Providers. For example, OSGeo.SQLite
            // gives SQLITE, and the first provider string containing it wins. Assigning through
            // ProviderName rebuilds the ConnectImpl only if the matched string differs from the
            // current name.
            string[] strings = providerName.Split('.');
            foreach (string s in ConnectionParametersEditor.Providers)
            {
                if (s.ToUpper().Contains(strings[1].ToUpper()))
                {
                    ProviderName = s;
                    return;
                }
            }
        }           

        /// <summary>
        /// SubExecute Method
        /// </summary>
        /// <param name="executionContext"></param>
        protected override void SubExecute(ActivityExecutionContext executionContext)
        {
            // connectionImpl is marked NonSerialized, so after the workflow is loaded from storage
            // it can be null and is rebuilt from the provider name.
            if (connectionImpl == null)
            {
                connectionImpl = ConnectImplFactory.CreateConnection(providerName, this);
            }
            // The context is initialized before Execute runs; the id is read only after Execute,
            // then copied to the bindable Id output.
            connectionImpl.InitializeContext();
            connectionImpl.Execute();

            this.Id = connectionImpl.Id;
        }

        /// <summary>
        /// Supports input editor because we need input connection information for any provider.
        /// </summary>
        /// <returns></returns>
        public override bool IsInputEditorSupported()
        {
            return true;
        }

        /// <summary>
        /// get input editor ,which is ConnectionParametersEditor
        /// </summary>
        /// <returns></returns>
        public override IInputEditor GetInputEditor()
        {
            // One editor instance is created lazily and reused across calls.
            if (connectionParametersEditor == null)
            {
                connectionParametersEditor = new ConnectionParametersEditor(this);
            }
            //The editor may have been loaded. In this case, the parent control should been removed
            //before re-loading
            StackPanel panel = connectionParametersEditor.Parent as StackPanel;
            // A WPF element can have only one logical parent, so the reused editor is detached
            // from its previous StackPanel before the caller places it again; other parent types
            // are left alone.
            if (panel != null)
            {
                panel.Children.Remove( connectionParametersEditor );
            }
            return connectionParametersEditor;
        }

        /// <summary>
        /// Initializes validation
        /// </summary>
        protected override void InitializeValidation()
        {
            // When parameters are prompted for at run time, or no implementation exists, no
            // required-property rules are registered; otherwise the provider-specific ConnectImpl
            // fills validationInfo.
            if (!PromptAtRuntime && connectionImpl != null)
            {
                connectionImpl.InitializeValidation(validationInfo);
            }
        }

        /// <summary>
        /// Get verbs to bind other activites
        /// </summary>
        /// <returns></returns>
        public override List<ActivityDesignerVerb> GetVerbs()
        {
            List<ActivityDesignerVerb> allVerbs = base.GetVerbs();

            // Adds verbs that insert an AddGisLayer or a DescribeFeatureClasses step fed by this
            // connection.
            AddVerbsHelper(allVerbs, LocalizedStrings.GetString("AddGisLayer"), typeof(AddGisLayer), new EventHandler(OnCreateLayer));
            AddVerbsHelper(allVerbs, LocalizedStrings.GetString("DescribeFeatureClasses"), typeof(DescribeFeatureClasses), new EventHandler(OnDescribeFeatureClasses));
           
            return allVerbs;
        }

        /// <summary>
        /// create layer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnCreateLayer(object sender, EventArgs e)
        {
            // The verb title is passed through the ConnectImpl, and the string form of
            // AddGisLayer.IdProperty is passed as the source property name together with the
            // target's IdProperty.
            AddAndBindMapActivity<AddGisLayer>(connectionImpl.GenerateDisplayNameForVerbs(LocalizedStrings.GetString("CreateLayer")), AddGisLayer.IdProperty.ToString(), AddGisLayer.IdProperty);
        }

        /// <summary>
        /// describe the specified feature class
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnDescribeFeatureClasses(object sender, EventArgs e)
        {
            AddAndBindMapActivity<DescribeFeatureClasses>(connectionImpl.GenerateDisplayNameForVerbs(LocalizedStrings.GetString("DescribeFeatureClasses")), DescribeFeatureClasses.IdProperty.ToString(), DescribeFeatureClasses.IdProperty);
        }

        /// <summary>
        /// summary the optional information about the activity
        /// </summary>
        public override List<ParameterDisplayInfo> DisplayParameters
        {
            get
            {
                // Builds a short summary for display; entries whose value is null or empty are
                // always left out.
                List<ParameterDisplayInfo> parameters = new List<ParameterDisplayInfo>();
                ParameterDisplayInfo parameter= new ParameterDisplayInfo();

                parameter.Name = LocalizedStrings.GetString("ProvierName");
                // The provider entry shows the part after the first dot, for example SDF for
                // OSGeo.SDF.
                string[] providerArray = providerName.Split('.');
                parameter.Value = providerArray[1];
                if (!string.IsNullOrEmpty(parameter.Value))
                {
                    parameters.Add(parameter);
                }

                parameter = new ParameterDisplayInfo();
                parameter.Name = LocalizedStrings.GetString("FileName");
                // For SDF or SHP providers (matched case-insensitively), the summary shows the
                // FileName binding's display text and records whether a binding is set. Other
                // providers fall through to values from the parameter table.
                if (this.ProviderName.ToUpper().Contains("SDF") || this.ProviderName.ToUpper().Contains("SHP"))
                {
                    parameter.Value = ReflectionUtils.GetBindingValueDisplayName(this, FileNameProperty);
                    parameter.IsBindingSet = IsBindingSet(FileNameProperty);
                    if (!string.IsNullOrEmpty(parameter.Value))
                    {
                        parameters.Add(parameter);
                    }
                }
                else if (this.ConnectionParameters.Count > 0)
                {
                    switch (this.ProviderName)
                    {
                        case "OSGeo.SQLite"://SQLite file location
                            // The File value is read with ToString, so this branch assumes the key
                            // is present whenever the table is not empty.
                            parameter.Value = this.ConnectionParameters["File"].ToString();
                            if (!string.IsNullOrEmpty(parameter.Value))
                            {
                                parameters.Add(parameter);
                            }
                            break;

                        case "Autodesk.Raster":
                            parameter.Value = this.ConnectionParameters["DefaultRasterFileLocation"].ToString();
                            if (!string.IsNullOrEmpty(parameter.Value))
                            {
                                parameters.Add(parameter);
                            }
                            break;

                        default:
                            // For any other provider, each parameter becomes its own entry, except
                            // the credential keys and GenerateDefaultGeometryProperty. For
                            // example, Service=orcl would be shown as Service: orcl.
                            foreach (string key in this.ConnectionParameters.Keys)
                            {
                                if (key != "Username" && key != "Password" && key != "@RememberPassword" && key != "GenerateDefaultGeometryProperty")
                                {
                                    string val = this.ConnectionParameters[key].ToString();
                                    parameter = new ParameterDisplayInfo();
                                    // A fresh ParameterDisplayInfo per key, because entries
                                    // already added to the list must not be changed by later
                                    // iterations.
                                    parameter.Name = key; ;
                                    parameter.Value = val;
                                    if (!string.IsNullOrEmpty(parameter.Value))
                                    {
                                        parameters.Add(parameter);
                                    }
                                }
                            }
                            break;
                    }
                }

                return parameters;
            }
        }

        #region Private member

        /// <summary>
        /// FileName of the connection 
        /// </summary>
        public static DependencyProperty FileNameProperty = DependencyProperty.Register("FileName", typeof(string), typeof(ConnectToFdoDataStore));

        /// <summary>
        /// connection id property
        /// </summary>
        public static DependencyProperty IdProperty = DependencyProperty.Register("Id", typeof(string), typeof(ConnectToFdoDataStore));

        /// <summary>
        /// connection parameters
        /// </summary>
        private Hashtable connectionParameters = new Hashtable();

        /// <summary>
        /// provider name in string
        /// </summary>
        private string providerName;

        /// <summary>
        /// should we ask for user name and password?
        /// </summary>
        private bool needLoginInfo;

        /// <summary>
        /// connection parameter editor
        /// </summary>
        private ConnectionParametersEditor connectionParametersEditor;

        /// <summary>
        /// password value name
        /// </summary>
        private string passwordValueName;
        #endregion

        #region Private member

        /// <summary>
        /// Excluded from serialization; the constructor, the ProviderName setter and SubExecute
        /// rebuild it from providerName.
        /// </summary>
        [NonSerialized()] private ConnectImpl connectionImpl;

        /// <summary>
        /// Backing list for DynamicConnectionParameters; its contents are refreshed from
        /// connectionParameters on each get and replaced as a whole on set.
        /// </summary>
        private WorkflowParameterBindingCollection dynamicConnectionParameters;

        #endregion
    }
}
