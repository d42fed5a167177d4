namespace AeccTraverseEditor.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.3.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DrawIndex {
            get {
                return ((int)(this["DrawIndex"]));
            }
            set {
                this["DrawIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ZoomIndex {
            get {
                return ((int)(this["ZoomIndex"]));
            }
            set {
                this["ZoomIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LineAndArcs {
            get {
                return ((bool)(this["LineAndArcs"]));
            }
            set {
                this["LineAndArcs"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Option_LabelAutoSize {
            get {
                return ((bool)(this["Option_LabelAutoSize"]));
            }
            set {
                this["Option_LabelAutoSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Option_Default_DecimalDMS {
            get {
                return ((bool)(this["Option_Default_DecimalDMS"]));
            }
            set {
                this["Option_Default_DecimalDMS"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int Option_Point_Conflict {
            get {
                return ((int)(this["Option_Point_Conflict"]));
            }
            set {
                this["Option_Point_Conflict"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Option_EraseOnCreating {
            get {
                return ((bool)(this["Option_EraseOnCreating"]));
            }
            set {
                this["Option_EraseOnCreating"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Option_EraseOnOpening {
            get {
                return ((bool)(this["Option_EraseOnOpening"]));
            }
            set {
                this["Option_EraseOnOpening"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Option_EraseOnLoading {
            get {
                return ((bool)(this["Option_EraseOnLoading"]));
            }
            set {
                this["Option_EraseOnLoading"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Option_EraseOnClosing {
            get {
                return ((bool)(this["Option_EraseOnClosing"]));
            }
            set {
                this["Option_EraseOnClosing"] = value;
            }
        }
    }
}
