namespace Autodesk.Civil.DynamoNodes.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Autodesk.Civil.DynamoNodes.Resources.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NODE_DESCRIPTION_CHANNEL_NAME.
        /// </summary>
        internal static string NODE_DESCRIPTION_CHANNEL_NAME {
            get {
                return ResourceManager.GetString("NODE_DESCRIPTION_CHANNEL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NODE_DESCRIPTION_CHANNEL_SECTION_TYPE.
        /// </summary>
        internal static string NODE_DESCRIPTION_CHANNEL_SECTION_TYPE {
            get {
                return ResourceManager.GetString("NODE_DESCRIPTION_CHANNEL_SECTION_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NODE_DESCRIPTION_POND_NAME.
        /// </summary>
        internal static string NODE_DESCRIPTION_POND_NAME {
            get {
                return ResourceManager.GetString("NODE_DESCRIPTION_POND_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NODE_DESCRIPTION_STORAGE_CALCULATION_METHOD.
        /// </summary>
        internal static string NODE_DESCRIPTION_STORAGE_CALCULATION_METHOD {
            get {
                return ResourceManager.GetString("NODE_DESCRIPTION_STORAGE_CALCULATION_METHOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NODE_DESCRIPTION_UNDERGROUND_STORAGE_NAME.
        /// </summary>
        internal static string NODE_DESCRIPTION_UNDERGROUND_STORAGE_NAME {
            get {
                return ResourceManager.GetString("NODE_DESCRIPTION_UNDERGROUND_STORAGE_NAME", resourceCulture);
            }
        }
    }
}
