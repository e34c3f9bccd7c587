/*
 * Exposes the application's stored database connection string through one shared settings object.
 * Default returns a single synchronized instance built when the class is first used, and
 * telvolioConnectionString reads its value by key from the application-scoped settings.
 */
namespace TelvoLio.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        public Settings() {
        }
        
        /// <summary>
        /// Synchronized wraps the new instance so that callers of Default on different threads can
        /// read settings through the same object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string telvolioConnectionString {
            get {
                return ((string)(this["telvolioConnectionString"]));
            }
        }
    }
}
