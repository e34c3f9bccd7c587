using System;
using System.ComponentModel;

namespace TelvoLio.ManControls
{
    /// <summary>
    /// The entry settings the outside-process windows' designers give this box: the grouping and
    /// value texts, the status texts shown for a valid or invalid entry, whether the entry's format
    /// is checked, and the event raised when the chosen value changes.
    /// </summary>
    public partial class ComboBoxOSP
    {
        [Browsable(true), Category("TelvoLio"), DefaultValue("")]
        public string GroupBy { get; set; } = string.Empty;

        [Browsable(true), Category("TelvoLio"), DefaultValue("")]
        public string Value { get; set; } = string.Empty;

        [Browsable(true), Category("TelvoLio"), DefaultValue("")]
        public string ValueText { get; set; } = string.Empty;

        [Browsable(true), Category("TelvoLio"), DefaultValue("")]
        public string StatusError { get; set; } = string.Empty;

        [Browsable(true), Category("TelvoLio"), DefaultValue("")]
        public string StatusMessage { get; set; } = string.Empty;

        [Browsable(true), Category("TelvoLio"), DefaultValue("")]
        public string StatusSuccess { get; set; } = string.Empty;

        [Browsable(true), Category("TelvoLio"), DefaultValue(false)]
        public bool Format_Check { get; set; }

        /// <summary>Raised when the selected value changes.</summary>
        public event EventHandler ValueChanged;

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            base.OnSelectedValueChanged(e);
            ValueChanged?.Invoke(this, e);
        }
    }
}
