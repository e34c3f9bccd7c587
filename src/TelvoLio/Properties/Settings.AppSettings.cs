/*
 * Exposes the application's configuration values as typed properties backed by
 * ApplicationSettingsBase. All access goes through the one synchronized instance returned by
 * Default. Each getter or setter reads or writes the base indexer under a string key equal to the
 * property name. The two connection strings are application-scoped and have no setter, so they are
 * read-only here; the other properties are user-scoped, so their setters change the current user's
 * value in memory, and it is persisted only when Save is called on the instance. Defaults from the
 * attributes apply whenever no stored value exists for a key.
 */
namespace TelvoLio.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the new instance so that calls from several threads are serialized;
        /// the field is set once, when the type is initialized, and is never replaced.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Code that creates its own Settings instead of using Default works on an unwrapped
        /// instance.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// SpecialSetting marks this value as a connection string; being application-scoped and
        /// without a setter, it cannot be changed through this class at run time.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=SERVER;Initial Catalog=telvolio;Persist Security Info=True;User ID=SA;" +
            "Password=<password>;MultipleActiveResultSets=True")]
        public string telvolioConnectionString {
            get {
                // The key must match the property name exactly, or the base indexer throws
                // SettingsPropertyNotFoundException; the cast turns the stored object back into a
                // string.
                return ((string)(this["telvolioConnectionString"]));
            }
        }

        /// <summary>
        /// The suppression stops code analysis from asking for a static member, which this cannot
        /// be because it reads this instance's values.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int UserID {
            get {
                // The default text "2" is converted to an int before it is stored, so this
                // unboxing cast yields 2 when the user has no saved value.
                return ((int)(this["UserID"]));
            }
            set {
                // Setting through the indexer raises the base class's SettingChanging and
                // PropertyChanged events; the new value stays in memory until Save is called.
                this["UserID"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=127.0.0.1;Initial Catalog=telvolio;Persist Security Info=True;MultipleActiveResultSets=True")]
        public string ConnectionString {
            // Read-only like telvolioConnectionString, and a separate key from the writable,
            // user-scoped ConnectString below despite the similar name.
            get {
                return ((string)(this["ConnectionString"]));
            }
        }

        /// <summary>
        /// Writing here never changes ConnectionString above; the two are looked up under different
        /// keys.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ConnectString {
            get {
                return ((string)(this["ConnectString"]));
            }
            set {
                this["ConnectString"] = value;
            }
        }

        /// <summary>
        /// The default text "False" converts to false, so the bool cast succeeds before any user
        /// value has been saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool QuickBooks {
            get {
                return ((bool)(this["QuickBooks"]));
            }
            set {
                this["QuickBooks"] = value;
            }
        }

        /// <summary>
        /// Held as a DateTime; the default text is converted to one, so an unsaved setting returns
        /// that converted value rather than DateTime.MinValue.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
        public global::System.DateTime LastNewsLoadedDateTime {
            get {
                return ((global::System.DateTime)(this["LastNewsLoadedDateTime"]));
            }
            set {
                this["LastNewsLoadedDateTime"] = value;
            }
        }

        /// <summary>
        /// Default text "0" gives 0 on first read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int APP_Remember {
            get {
                return ((int)(this["APP_Remember"]));
            }
            set {
                this["APP_Remember"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DownloadDirectory {
            get {
                return ((string)(this["DownloadDirectory"]));
            }
            set {
                this["DownloadDirectory"] = value;
            }
        }

        /// <summary>
        /// Starts at 0 until a value is assigned and saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PartnumberID {
            get {
                return ((int)(this["PartnumberID"]));
            }
            set {
                this["PartnumberID"] = value;
            }
        }

        /// <summary>
        /// This index and the next start at 0 when never set; checking that a stored index fits the
        /// data it is used on is up to the calling code.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int NICS_AUDIT_SEQ_COLUMN_INDEX {
            get {
                return ((int)(this["NICS_AUDIT_SEQ_COLUMN_INDEX"]));
            }
            set {
                this["NICS_AUDIT_SEQ_COLUMN_INDEX"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int NICS_TRANSACTION_NUMBER_COLUMN_INDEX {
            get {
                return ((int)(this["NICS_TRANSACTION_NUMBER_COLUMN_INDEX"]));
            }
            set {
                this["NICS_TRANSACTION_NUMBER_COLUMN_INDEX"] = value;
            }
        }

        /// <summary>
        /// Reads false until a user value is saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RequireReview {
            get {
                return ((bool)(this["RequireReview"]));
            }
            set {
                this["RequireReview"] = value;
            }
        }

        /// <summary>
        /// Reads false until a user value is saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowAllSerials {
            get {
                return ((bool)(this["ShowAllSerials"]));
            }
            set {
                this["ShowAllSerials"] = value;
            }
        }

        /// <summary>
        /// Held as text rather than a number, so callers must parse it themselves.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string interval {
            get {
                return ((string)(this["interval"]));
            }
            set {
                this["interval"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CurrentF4473View {
            // The indexer key includes the exact casing of CurrentF4473View.
            get {
                return ((string)(this["CurrentF4473View"]));
            }
            set {
                // The indexer throws SettingsPropertyWrongTypeException for a value of the wrong
                // type, but this typed setter only accepts a string.
                this["CurrentF4473View"] = value;
            }
        }
    }
}
