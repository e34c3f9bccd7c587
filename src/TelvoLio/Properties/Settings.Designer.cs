namespace TelvoLio.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.4.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::Singletons.SelfInstanceHolder045.InvokeStatic(global::Singletons.DefaultHolder132.InvokeStatic())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        public string telvolioConnectionString {
            get {
                return global::Singletons.Holder059.InvokeStatic((string)global::Singletons.SingletonHolder0792.Invoke(this, global::Singletons.ResourceStrings.Get(32194)), global::Singletons.ResourceStrings.Get(32243));
            }
        }
    }
}
