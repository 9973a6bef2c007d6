// Settings of the Managed library, in the form the settings designer writes; an entry under
// applicationSettings/Managed.Properties.Settings in the host program's config overrides a default.
namespace Managed.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("JALSAREX_INTERNAL_LOGGING_APPINSIGHTS_KEY")]
        public string JalsarexInternalLoggingApplicationInsightsKey {
            get {
                return ((string)(this["JalsarexInternalLoggingApplicationInsightsKey"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30000")]
        public int AllowEtherCATToAttemptUpdateToFirmwareVersionsForMilliseconds {
            get {
                return ((int)(this["AllowEtherCATToAttemptUpdateToFirmwareVersionsForMilliseconds"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MTConnect Agent")]
        public string MTConnectFirewallRuleName {
            get {
                return ((string)(this["MTConnectFirewallRuleName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        public int MTConnectFirewallPortNumber {
            get {
                return ((int)(this["MTConnectFirewallPortNumber"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MTConnect Agent")]
        public string MTConnectAgentServiceName {
            get {
                return ((string)(this["MTConnectAgentServiceName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NestGUID\\s*[=:]\\s*\\{?([0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{12})")]
        public string NestGUIDRegexString {
            get {
                return ((string)(this["NestGUIDRegexString"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:5081/setupfiles/")]
        public string SetupFileUploadAddress {
            get {
                return ((string)(this["SetupFileUploadAddress"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Firmware")]
        public string FirmwareRootFolder {
            get {
                return ((string)(this["FirmwareRootFolder"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ApplicationInsightsEndpointAddress {
            get {
                return ((string)(this["ApplicationInsightsEndpointAddress"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string MqttBrokerHost {
            get {
                return ((string)(this["MqttBrokerHost"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1883")]
        public int MqttBrokerPort {
            get {
                return ((int)(this["MqttBrokerPort"]));
            }
        }
    }
}
