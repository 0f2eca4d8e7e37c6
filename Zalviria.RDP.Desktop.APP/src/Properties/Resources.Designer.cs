namespace Zalviria.RDP.Desktop.APP.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zalviria.RDP.Desktop.APP.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static System.Drawing.Icon App {
            get {
                object obj = ResourceManager.GetObject("App", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string ApplicationTitle {
            get {
                return ResourceManager.GetString("ApplicationTitle", resourceCulture);
            }
        }
        
        internal static string ApplicationTitleSeparator {
            get {
                return ResourceManager.GetString("ApplicationTitleSeparator", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ArrangeIconsBy {
            get {
                object obj = ResourceManager.GetObject("ArrangeIconsBy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ChangePasswordTitle {
            get {
                return ResourceManager.GetString("ChangePasswordTitle", resourceCulture);
            }
        }
        
        internal static string CommandlineArgumentMessage {
            get {
                return ResourceManager.GetString("CommandlineArgumentMessage", resourceCulture);
            }
        }
        
        internal static string CommandlineArgumentTitle {
            get {
                return ResourceManager.GetString("CommandlineArgumentTitle", resourceCulture);
            }
        }
        
        internal static string CompanyUrl {
            get {
                return ResourceManager.GetString("CompanyUrl", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Exit {
            get {
                object obj = ResourceManager.GetObject("Exit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string FieldDisplay {
            get {
                return ResourceManager.GetString("FieldDisplay", resourceCulture);
            }
        }
        
        internal static string FieldName {
            get {
                return ResourceManager.GetString("FieldName", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Logoff {
            get {
                object obj = ResourceManager.GetObject("Logoff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MaximumInstanceWarning {
            get {
                return ResourceManager.GetString("MaximumInstanceWarning", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Options {
            get {
                object obj = ResourceManager.GetObject("Options", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PreferencesTitle {
            get {
                return ResourceManager.GetString("PreferencesTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PrinterSettings {
            get {
                object obj = ResourceManager.GetObject("PrinterSettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Refresh {
            get {
                object obj = ResourceManager.GetObject("Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RegionalSettings {
            get {
                object obj = ResourceManager.GetObject("RegionalSettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Start {
            get {
                object obj = ResourceManager.GetObject("Start", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SupportUrl {
            get {
                return ResourceManager.GetString("SupportUrl", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Task {
            get {
                object obj = ResourceManager.GetObject("Task", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TaskManagerKillWarning {
            get {
                return ResourceManager.GetString("TaskManagerKillWarning", resourceCulture);
            }
        }
        
        internal static string TaskManagerSelectionWarning {
            get {
                return ResourceManager.GetString("TaskManagerSelectionWarning", resourceCulture);
            }
        }
        
        internal static string TaskManagerTitle {
            get {
                return ResourceManager.GetString("TaskManagerTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Tools {
            get {
                object obj = ResourceManager.GetObject("Tools", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string UpdatesUrl {
            get {
                return ResourceManager.GetString("UpdatesUrl", resourceCulture);
            }
        }
        
        internal static string UserAccountTitle {
            get {
                return ResourceManager.GetString("UserAccountTitle", resourceCulture);
            }
        }
        
        internal static string ValidationConfirmPasswordDoesNotMatch {
            get {
                return ResourceManager.GetString("ValidationConfirmPasswordDoesNotMatch", resourceCulture);
            }
        }

        internal static string ValidationNewPasswordNotSpecified {
            get {
                return ResourceManager.GetString("ValidationNewPasswordNotSpecified", resourceCulture);
            }
        }

        internal static string ValidationOldPasswordNotSpecified {
            get {
                return ResourceManager.GetString("ValidationOldPasswordNotSpecified", resourceCulture);
            }
        }

        internal static string ValidationPasswordCanNotIncludeUsername {
            get {
                return ResourceManager.GetString("ValidationPasswordCanNotIncludeUsername", resourceCulture);
            }
        }
        
        internal static string ValidationPasswordNotValid {
            get {
                return ResourceManager.GetString("ValidationPasswordNotValid", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Wallpaper {
            get {
                object obj = ResourceManager.GetObject("Wallpaper", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string WindowsClock {
            get {
                return ResourceManager.GetString("WindowsClock", resourceCulture);
            }
        }
        
        internal static string WindowsLogoffWarning {
            get {
                return ResourceManager.GetString("WindowsLogoffWarning", resourceCulture);
            }
        }
        
        internal static string WindowsRestartWarning {
            get {
                return ResourceManager.GetString("WindowsRestartWarning", resourceCulture);
            }
        }
        
        internal static string WindowsRunDll32 {
            get {
                return ResourceManager.GetString("WindowsRunDll32", resourceCulture);
            }
        }
    }
}
