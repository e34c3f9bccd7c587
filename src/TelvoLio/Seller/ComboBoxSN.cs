/*
 * A combo box that can silence its selected-index-changed notification while a flag is on, so code
 * can change the selection without triggering handlers; the flag is exposed as a designer
 * property.
 */
using System;
using System.ComponentModel;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Seller
{
    public class ComboBoxSN : ComboBoxEx
    {
        private bool haltSelection = false;

        private Container components = null;

        public ComboBoxSN()
        {
        }

        [Description("Set this to true to keep the selected index from firing")]
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("TelvoLio")]
        public bool HaltSelection
        {
            get
            {
                return haltSelection;
            }

            set
            {
                haltSelection = value;
            }
        }

        /// <summary>
        /// While HaltSelection is true the base call is skipped, so subscribers never see that
        /// change, and clearing the flag later does not replay it.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!haltSelection)
            {
                base.OnSelectedIndexChanged(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
