namespace NationalInstruments.RFmx.GsmMX.Internal {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NationalInstruments.RFmx.GsmMX.Internal.Resource", typeof(Resource).Assembly);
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
        ///   Looks up a localized string similar to Argument was null..
        /// </summary>
        internal static string xArgumentNull {
            get {
                return ResourceManager.GetString("xArgumentNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arrays of size {0} and {1} are provided where arrays of same size are expected..
        /// </summary>
        internal static string xArraySizeMismatch {
            get {
                return ResourceManager.GetString("xArraySizeMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Argument signal name is null or empty..
        /// </summary>
        internal static string xEmptySignalName {
            get {
                return ResourceManager.GetString("xEmptySignalName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Code: {0}.
        /// </summary>
        internal static string xErrorCode {
            get {
                return ResourceManager.GetString("xErrorCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TELRAVIK-RFmx GSM Error: .
        /// </summary>
        internal static string xExceptionMessagePrefix {
            get {
                return ResourceManager.GetString("xExceptionMessagePrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An argument was out of range..
        /// </summary>
        internal static string xInvalidArgument {
            get {
                return ResourceManager.GetString("xInvalidArgument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incorrect selector string format..
        /// </summary>
        internal static string xInvalidSelectorString {
            get {
                return ResourceManager.GetString("xInvalidSelectorString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This RFmx GSM signal configuration object has been disposed..
        /// </summary>
        internal static string xObjectDisposed {
            get {
                return ResourceManager.GetString("xObjectDisposed", resourceCulture);
            }
        }
    }
}
