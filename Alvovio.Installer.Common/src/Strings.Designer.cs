namespace Alvovio.Installer.Common {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.: the installer
    ///   steps' own texts (Strings.resx), read by DefaultStep and ResourceInfo.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Strings {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        internal Strings() {
        }
        
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Alvovio.Installer.Common.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static string DiscoveryProgressStatus {
            get {
                return ResourceManager.GetString("DiscoveryProgressStatus", resourceCulture);
            }
        }
        
        internal static string Warn_NotAllClusterNodesSelected {
            get {
                return ResourceManager.GetString("Warn_NotAllClusterNodesSelected", resourceCulture);
            }
        }
    }
}
