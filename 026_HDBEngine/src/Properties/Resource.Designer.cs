namespace HDB.Engine.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resource() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("HDB.Engine.Properties.Resource", typeof(Resource).Assembly);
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

        internal static string BGLD_01 {
            get {
                return ResourceManager.GetString("BGLD_01", resourceCulture);
            }
        }

        internal static string BGLD_02 {
            get {
                return ResourceManager.GetString("BGLD_02", resourceCulture);
            }
        }

        internal static string BGLD_03 {
            get {
                return ResourceManager.GetString("BGLD_03", resourceCulture);
            }
        }

        internal static string BGLD_04 {
            get {
                return ResourceManager.GetString("BGLD_04", resourceCulture);
            }
        }

        internal static string BGLD_04A {
            get {
                return ResourceManager.GetString("BGLD_04A", resourceCulture);
            }
        }

        internal static string BGLD_05ZH {
            get {
                return ResourceManager.GetString("BGLD_05ZH", resourceCulture);
            }
        }

        internal static string BGLD_06 {
            get {
                return ResourceManager.GetString("BGLD_06", resourceCulture);
            }
        }

        internal static string BGLD_07 {
            get {
                return ResourceManager.GetString("BGLD_07", resourceCulture);
            }
        }

        internal static string HDB_F03 {
            get {
                return ResourceManager.GetString("HDB_F03", resourceCulture);
            }
        }

        internal static string HDB_F04 {
            get {
                return ResourceManager.GetString("HDB_F04", resourceCulture);
            }
        }

        internal static string HDB_F05 {
            get {
                return ResourceManager.GetString("HDB_F05", resourceCulture);
            }
        }

        internal static string HDB_F06 {
            get {
                return ResourceManager.GetString("HDB_F06", resourceCulture);
            }
        }

        internal static string NOE_01 {
            get {
                return ResourceManager.GetString("NOE_01", resourceCulture);
            }
        }

        internal static string IT_01 {
            get {
                return ResourceManager.GetString("IT_01", resourceCulture);
            }
        }

        internal static string IT_02 {
            get {
                return ResourceManager.GetString("IT_02", resourceCulture);
            }
        }

        internal static string IT_03 {
            get {
                return ResourceManager.GetString("IT_03", resourceCulture);
            }
        }

        internal static string IT_05 {
            get {
                return ResourceManager.GetString("IT_05", resourceCulture);
            }
        }

        internal static string IT_06 {
            get {
                return ResourceManager.GetString("IT_06", resourceCulture);
            }
        }

        internal static string IT_07 {
            get {
                return ResourceManager.GetString("IT_07", resourceCulture);
            }
        }

        internal static string IT_08 {
            get {
                return ResourceManager.GetString("IT_08", resourceCulture);
            }
        }

        internal static string IT_09 {
            get {
                return ResourceManager.GetString("IT_09", resourceCulture);
            }
        }

        internal static string IT_10 {
            get {
                return ResourceManager.GetString("IT_10", resourceCulture);
            }
        }

        internal static string IT_MIS_EXISTS {
            get {
                return ResourceManager.GetString("IT_MIS_EXISTS", resourceCulture);
            }
        }
    }
}
