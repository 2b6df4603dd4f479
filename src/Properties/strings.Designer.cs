namespace DE.SolroTec.WinPlexEditor.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DE.SolroTec.WinPlexEditor.Properties.strings", typeof(strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string btnexport {
            get {
                return ResourceManager.GetString("btnexport", resourceCulture);
            }
        }
        
        internal static string FileExists {
            get {
                return ResourceManager.GetString("FileExists", resourceCulture);
            }
        }
        
        internal static string FileExistsOverwrite {
            get {
                return ResourceManager.GetString("FileExistsOverwrite", resourceCulture);
            }
        }
        
        internal static string lblDisclaimer {
            get {
                return ResourceManager.GetString("lblDisclaimer", resourceCulture);
            }
        }
        
        internal static string lblpathdatabase {
            get {
                return ResourceManager.GetString("lblpathdatabase", resourceCulture);
            }
        }
        
        internal static string lblpathexceleport {
            get {
                return ResourceManager.GetString("lblpathexceleport", resourceCulture);
            }
        }
        
        internal static string NoItemsFound {
            get {
                return ResourceManager.GetString("NoItemsFound", resourceCulture);
            }
        }
    }
}
