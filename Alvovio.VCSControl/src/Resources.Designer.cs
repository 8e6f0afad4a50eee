namespace Alvovio.VCSControl {
    using System;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Alvovio.VCSControl.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap VCenter {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("VCenter", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Datacenter {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Datacenter", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Folder {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Folder", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Cluster {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Cluster", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap VM {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("VM", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap VM_Bad {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("VM_Bad", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Resource_pool {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Resource_pool", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Virtual_App {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Virtual_App", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap OfflineVm {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("OfflineVm", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Server_alert {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Server_alert", resourceCulture)));
            }
        }
    }
}
