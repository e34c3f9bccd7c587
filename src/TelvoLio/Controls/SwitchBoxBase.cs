/*
 * Binds a switch button to one named global setting. When the control is created it loads the
 * stored value. Each change writes the new state through the same database connection and then
 * reads it back, so the switch shows what was stored.
 */
using System;
using System.ComponentModel;

namespace TelvoLio.Controls
{
    public class SwitchBoxBase : DevComponents.DotNetBar.Controls.SwitchButton
    {
        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components = null;

        public SwitchBoxBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One connection per control, shared by the read on creation and the writes on change.
        /// </summary>
        DBConnect db = new DBConnect("");

        private string _SettingName;

        /// <summary>
        /// The key for every read and write; until it is set, null is passed as the name.
        /// </summary>
        [
        DefaultValue("Setting Name"),
        Browsable(true),
        Description("Defines the Global Setting Name"),
        Category("TelvoLio")
        ]
        public string SettingName
        {
            get
            {
                return _SettingName;
            }
            set
            {
                _SettingName = value;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // A failed read is ignored, leaving the switch at its current value.
            try
            {
                this.Value= GlobalSettings.Read(db, _SettingName);
            }
            catch
            {

            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            // True converts to 1 and is stored as true; false converts to 0 and is stored as
            // false. If this write throws, the message overload is written instead, and either way
            // the stored value is then read back.
            try
            {
                //Calls the function to set global settings values
                GlobalSettings.Write(db, _SettingName, (Convert.ToInt32(this.Value) == 0) ? false : true);
            }
            catch
            {
                //Call the generic error if setting value thows an exception
                GlobalSettings.Write(db, _SettingName, "The data was not saved from the settings module, the Switch Value for " + _SettingName + " needs to be set in Global Settings (GlobalSettings).", true);
            }
            

            //Reads the stored global setting value back
            this.Value = GlobalSettings.Read(db, _SettingName);

            //Call base on value changed
            base.OnValueChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
