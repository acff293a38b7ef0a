/*
 * Holds the application settings for the web service client. Default hands every caller one
 * synchronized instance, and the single property reads the service URL from the application-scoped
 * setting of the same name. When configuration supplies none, it falls back to the built-in
 * default address.
 */
namespace intdll.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.magnet-service.example/webservice/magnet.asmx")]
        public string intdll_com_syvetix_www_MagNETService {
            get {
                // Application-scoped and exposed without a setter, so the value comes from the
                // application's configuration file.
                return ((string)(this["intdll_com_syvetix_www_MagNETService"]));
            }
        }
    }
}
