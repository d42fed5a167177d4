namespace AeccFeatureElevCorridorAndGrading.SetFeatureGrade.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.4.0.0")]
    internal sealed partial class SFGSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static SFGSettings defaultInstance = ((SFGSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SFGSettings())));
        
        public static SFGSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color Graphics_Color_StartPoint {
            get {
                return ((global::System.Drawing.Color)(this["Graphics_Color_StartPoint"]));
            }
            set {
                this["Graphics_Color_StartPoint"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Cyan")]
        public global::System.Drawing.Color Graphics_Color_EndPoint {
            get {
                return ((global::System.Drawing.Color)(this["Graphics_Color_EndPoint"]));
            }
            set {
                this["Graphics_Color_EndPoint"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.3")]
        public double Graphics_Size_StartEndPoint {
            get {
                return ((double)(this["Graphics_Size_StartEndPoint"]));
            }
            set {
                this["Graphics_Size_StartEndPoint"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Graphics_LineWeight {
            get {
                return ((int)(this["Graphics_LineWeight"]));
            }
            set {
                this["Graphics_LineWeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PaleGreen")]
        public global::System.Drawing.Color Graphics_Color_Paths {
            get {
                return ((global::System.Drawing.Color)(this["Graphics_Color_Paths"]));
            }
            set {
                this["Graphics_Color_Paths"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Magenta")]
        public global::System.Drawing.Color Graphics_Color_Baseline {
            get {
                return ((global::System.Drawing.Color)(this["Graphics_Color_Baseline"]));
            }
            set {
                this["Graphics_Color_Baseline"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        public global::System.Drawing.Color Graphics_Color_PathPoint {
            get {
                return ((global::System.Drawing.Color)(this["Graphics_Color_PathPoint"]));
            }
            set {
                this["Graphics_Color_PathPoint"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.3")]
        public double Graphics_Size_PathPoint {
            get {
                return ((double)(this["Graphics_Size_PathPoint"]));
            }
            set {
                this["Graphics_Size_PathPoint"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.3")]
        public double Graphics_Size_FeatureLinePoint {
            get {
                return ((double)(this["Graphics_Size_FeatureLinePoint"]));
            }
            set {
                this["Graphics_Size_FeatureLinePoint"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color Graphics_Color_FeatureLinePoint {
            get {
                return ((global::System.Drawing.Color)(this["Graphics_Color_FeatureLinePoint"]));
            }
            set {
                this["Graphics_Color_FeatureLinePoint"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public double Max_Path_Tracing_Offset {
            get {
                return ((double)(this["Max_Path_Tracing_Offset"]));
            }
            set {
                this["Max_Path_Tracing_Offset"] = value;
            }
        }
    }
}
