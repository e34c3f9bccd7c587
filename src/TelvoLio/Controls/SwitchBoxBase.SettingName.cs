/*
 * Binds a switch button's on/off state to a named entry in a settings store. When the control is
 * created, it reads the entry named by SettingName and sets the switch from it. Each value change
 * writes the state back, adds the setting if that write throws, and reloads the value from the
 * store before the base event is raised.
 */
using System;
using System.ComponentModel;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Controls
{
    public class SwitchBoxBase : SwitchButton
    {
        #region Fields

        private long _someTimes = 0;
        
        /// <summary>
        /// Stores the value of the GlobalSettings
        /// </summary>
        private string _settingName;

        /// <summary>
        /// Every read and write in this control goes through this store, keyed by _settingName.
        /// </summary>
        private DBConnect _mySettings = new DBConnect("Setting");
        #endregion

        #region Construtors

        /// <summary>
        /// Constructs a new SwitchBoxBase instance
        /// </summary>
        public SwitchBoxBase()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the default setting to be used
        /// </summary>
        [
        Browsable(true),
        DefaultValue("Setting Name"),
        Description("Defines the Global Setting Name"),
        Category("TelvoLio")
        ]
        public string SettingName
        {
            get { return _settingName; }
            // The DefaultValue attribute only affects the designer, so the field stays null until
            // this setter runs.
            set { _settingName = value; }
        }

        #endregion

        #region Methods

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            try
            {
                // Any failure in the lookup or conversion is swallowed, and Value keeps its
                // current state.
                Value = Empty.AssignBool(_mySettings[_settingName]);
            }
            catch {}
        }

        protected override void OnValueChanged(EventArgs e)
        {
            try
            {
                _mySettings[_settingName] = Value.ConvertToString();
            }
            catch
            {
                // Called only when the write throws, passing the same name and a bool from
                // SettingToInsert.
                _mySettings.AddSetting(_settingName, "Passed with an error",
                    MyGeneralSettingsProject.SettingToInsert.ConvertToBool());
            }

            // Re-reading the value makes the switch show what the store holds before listeners
            // hear of the change.
            Value = Empty.AssignBool(_mySettings[_settingName]);

            base.OnValueChanged(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
