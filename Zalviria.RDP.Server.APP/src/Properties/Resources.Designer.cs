namespace Zalviria.RDP.Server.APP.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zalviria.RDP.Server.APP.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string ApplicationExitWarning {
            get {
                return ResourceManager.GetString("ApplicationExitWarning", resourceCulture);
            }
        }
        
        internal static string ApplicationLicenseActivatedSuccessfully {
            get {
                return ResourceManager.GetString("ApplicationLicenseActivatedSuccessfully", resourceCulture);
            }
        }
        
        internal static string ApplicationLicenseIsValid {
            get {
                return ResourceManager.GetString("ApplicationLicenseIsValid", resourceCulture);
            }
        }
        
        internal static string ApplicationLicenseTitle {
            get {
                return ResourceManager.GetString("ApplicationLicenseTitle", resourceCulture);
            }
        }
        
        internal static string ApplicationName {
            get {
                return ResourceManager.GetString("ApplicationName", resourceCulture);
            }
        }
        
        internal static string ApplicationOptionsSavedSuccessfully {
            get {
                return ResourceManager.GetString("ApplicationOptionsSavedSuccessfully", resourceCulture);
            }
        }
        
        internal static string ApplicationOptionsTitle {
            get {
                return ResourceManager.GetString("ApplicationOptionsTitle", resourceCulture);
            }
        }
        
        internal static string ApplicationTitle {
            get {
                return ResourceManager.GetString("ApplicationTitle", resourceCulture);
            }
        }
        
        internal static string ApplicationVersion {
            get {
                return ResourceManager.GetString("ApplicationVersion", resourceCulture);
            }
        }
        
        internal static string AppRootNodeText {
            get {
                return ResourceManager.GetString("AppRootNodeText", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Build {
            get {
                object obj = ResourceManager.GetObject("Build", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ControlPanelArgForPrinterSettings {
            get {
                return ResourceManager.GetString("ControlPanelArgForPrinterSettings", resourceCulture);
            }
        }
        
        internal static string ControlPanelArgForRegionalSettings {
            get {
                return ResourceManager.GetString("ControlPanelArgForRegionalSettings", resourceCulture);
            }
        }
        
        internal static string ControlPanelExe {
            get {
                return ResourceManager.GetString("ControlPanelExe", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Database {
            get {
                object obj = ResourceManager.GetObject("Database", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Directory {
            get {
                object obj = ResourceManager.GetObject("Directory", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DirRootNodeText {
            get {
                return ResourceManager.GetString("DirRootNodeText", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap EventLog {
            get {
                object obj = ResourceManager.GetObject("EventLog", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Exit {
            get {
                object obj = ResourceManager.GetObject("Exit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ExplorerExe {
            get {
                return ResourceManager.GetString("ExplorerExe", resourceCulture);
            }
        }
        
        internal static string FieldKey {
            get {
                return ResourceManager.GetString("FieldKey", resourceCulture);
            }
        }
        
        internal static string FieldValue {
            get {
                return ResourceManager.GetString("FieldValue", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Group {
            get {
                object obj = ResourceManager.GetObject("Group", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string GroupLevelChangesWarning {
            get {
                return ResourceManager.GetString("GroupLevelChangesWarning", resourceCulture);
            }
        }
        
        internal static string GroupText {
            get {
                return ResourceManager.GetString("GroupText", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Help {
            get {
                object obj = ResourceManager.GetObject("Help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap License {
            get {
                object obj = ResourceManager.GetObject("License", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LicenseDetails {
            get {
                object obj = ResourceManager.GetObject("LicenseDetails", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LicenseText {
            get {
                return ResourceManager.GetString("LicenseText", resourceCulture);
            }
        }
        
        internal static string LicenseText1 {
            get {
                return ResourceManager.GetString("LicenseText1", resourceCulture);
            }
        }
        
        internal static string LicenseTextDetails {
            get {
                return ResourceManager.GetString("LicenseTextDetails", resourceCulture);
            }
        }
        
        internal static string LicenseTextNone {
            get {
                return ResourceManager.GetString("LicenseTextNone", resourceCulture);
            }
        }
        
        internal static string LicenseTextTrial {
            get {
                return ResourceManager.GetString("LicenseTextTrial", resourceCulture);
            }
        }
        
        internal static string LicenseTextTrial1 {
            get {
                return ResourceManager.GetString("LicenseTextTrial1", resourceCulture);
            }
        }
        
        internal static string MachineInfo {
            get {
                return ResourceManager.GetString("MachineInfo", resourceCulture);
            }
        }
        
        internal static string MyDocumentsText {
            get {
                return ResourceManager.GetString("MyDocumentsText", resourceCulture);
            }
        }
        
        internal static string PrinterSettingsIcon {
            get {
                return ResourceManager.GetString("PrinterSettingsIcon", resourceCulture);
            }
        }
        
        internal static string PrinterSettingsText {
            get {
                return ResourceManager.GetString("PrinterSettingsText", resourceCulture);
            }
        }
        
        internal static string ProductActivateAll {
            get {
                return ResourceManager.GetString("ProductActivateAll", resourceCulture);
            }
        }
        
        internal static string ProductActivated {
            get {
                return ResourceManager.GetString("ProductActivated", resourceCulture);
            }
        }
        
        internal static string ProductDeactivated {
            get {
                return ResourceManager.GetString("ProductDeactivated", resourceCulture);
            }
        }
        
        internal static string ProductLicense {
            get {
                return ResourceManager.GetString("ProductLicense", resourceCulture);
            }
        }
        
        internal static string ProductTrial {
            get {
                return ResourceManager.GetString("ProductTrial", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap QuickRepair {
            get {
                object obj = ResourceManager.GetObject("QuickRepair", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Refresh {
            get {
                object obj = ResourceManager.GetObject("Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RegionalSettingsIcon {
            get {
                return ResourceManager.GetString("RegionalSettingsIcon", resourceCulture);
            }
        }
        
        internal static string RegionalSettingsText {
            get {
                return ResourceManager.GetString("RegionalSettingsText", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap RegistryEditor {
            get {
                object obj = ResourceManager.GetObject("RegistryEditor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RemoteApp {
            get {
                object obj = ResourceManager.GetObject("RemoteApp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RemoteDir {
            get {
                object obj = ResourceManager.GetObject("RemoteDir", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RemotePortDisclaimer {
            get {
                return ResourceManager.GetString("RemotePortDisclaimer", resourceCulture);
            }
        }
        
        internal static string RemotePortNumber {
            get {
                return ResourceManager.GetString("RemotePortNumber", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap RemoteUser {
            get {
                object obj = ResourceManager.GetObject("RemoteUser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ServiceManagerTitle {
            get {
                return ResourceManager.GetString("ServiceManagerTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Services {
            get {
                object obj = ResourceManager.GetObject("Services", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sessions {
            get {
                object obj = ResourceManager.GetObject("Sessions", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SystemTools {
            get {
                object obj = ResourceManager.GetObject("SystemTools", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string UserInfo {
            get {
                return ResourceManager.GetString("UserInfo", resourceCulture);
            }
        }
        
        internal static string UserRootNodeText {
            get {
                return ResourceManager.GetString("UserRootNodeText", resourceCulture);
            }
        }
        
        internal static string UserSettingsDeletedSuccessfully {
            get {
                return ResourceManager.GetString("UserSettingsDeletedSuccessfully", resourceCulture);
            }
        }
        
        internal static string UserSettingsDeleteWarning {
            get {
                return ResourceManager.GetString("UserSettingsDeleteWarning", resourceCulture);
            }
        }
        
        internal static string UserSettingsSavedSuccessfully {
            get {
                return ResourceManager.GetString("UserSettingsSavedSuccessfully", resourceCulture);
            }
        }
        
        internal static string UserText {
            get {
                return ResourceManager.GetString("UserText", resourceCulture);
            }
        }
        
        internal static string ValidationActivationCodeNotSpecified {
            get {
                return ResourceManager.GetString("ValidationActivationCodeNotSpecified", resourceCulture);
            }
        }
        
        internal static string ValidationActivationCodeNotValid {
            get {
                return ResourceManager.GetString("ValidationActivationCodeNotValid", resourceCulture);
            }
        }
        
        internal static string ValidationActivationTypeNotSpecified {
            get {
                return ResourceManager.GetString("ValidationActivationTypeNotSpecified", resourceCulture);
            }
        }
        
        internal static string ValidationCustomerCodeNotSpecified {
            get {
                return ResourceManager.GetString("ValidationCustomerCodeNotSpecified", resourceCulture);
            }
        }
        
        internal static string ValidationCustomerCodeNotValid {
            get {
                return ResourceManager.GetString("ValidationCustomerCodeNotValid", resourceCulture);
            }
        }
        
        internal static string ValidationEditionNotSpecified {
            get {
                return ResourceManager.GetString("ValidationEditionNotSpecified", resourceCulture);
            }
        }
        
        internal static string ValidationLicenseServerNotSpecified {
            get {
                return ResourceManager.GetString("ValidationLicenseServerNotSpecified", resourceCulture);
            }
        }
        
        internal static string ValidationLoginRestrictionGraceNotSpecified {
            get {
                return ResourceManager.GetString("ValidationLoginRestrictionGraceNotSpecified", resourceCulture);
            }
        }
        
        internal static string ValidationLoginRestrictionGraceNotValid {
            get {
                return ResourceManager.GetString("ValidationLoginRestrictionGraceNotValid", resourceCulture);
            }
        }
        
        internal static string ValidationLoginRestrictionReasonNotSpecified {
            get {
                return ResourceManager.GetString("ValidationLoginRestrictionReasonNotSpecified", resourceCulture);
            }
        }
        
        internal static string ValidationMachineLimitationIdsNotSpecified {
            get {
                return ResourceManager.GetString("ValidationMachineLimitationIdsNotSpecified", resourceCulture);
            }
        }
        
        internal static string ValidationNoOfLicensesNotSpecified {
            get {
                return ResourceManager.GetString("ValidationNoOfLicensesNotSpecified", resourceCulture);
            }
        }
        
        internal static string ValidationPortNotSpecified {
            get {
                return ResourceManager.GetString("ValidationPortNotSpecified", resourceCulture);
            }
        }
        
        internal static string ValidationPortNotValid {
            get {
                return ResourceManager.GetString("ValidationPortNotValid", resourceCulture);
            }
        }
        
        internal static string ValidationRemoteAppNotSelected {
            get {
                return ResourceManager.GetString("ValidationRemoteAppNotSelected", resourceCulture);
            }
        }
        
        internal static string ValidationRemoteUserNotSelected {
            get {
                return ResourceManager.GetString("ValidationRemoteUserNotSelected", resourceCulture);
            }
        }
        
        internal static string ValidationVersionNotSpecified {
            get {
                return ResourceManager.GetString("ValidationVersionNotSpecified", resourceCulture);
            }
        }
    }
}
