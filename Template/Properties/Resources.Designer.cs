namespace Template.Properties {


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Template.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static global::System.Drawing.Bitmap AddButton {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("AddButton", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap Remove {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Remove", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap ScannerBtnImage {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ScannerBtnImage", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap _1377068435_circle {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_1377068435_circle", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap closebuttonImage {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("closebuttonImage", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap _1396739351_History {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_1396739351_History", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap backup {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("backup", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap filter {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("filter", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap preferences {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("preferences", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap restore {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("restore", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap _1379879549_Folder {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_1379879549_Folder", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap search {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("search", resourceCulture)));
            }
        }
    }
}
