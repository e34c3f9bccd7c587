using System;
using System.ComponentModel;
using System.Data;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The party drop-down of the disposition windows: vendors (the FFL transfer) or gunsmiths
    /// (the gunsmith return), chosen by ComboType. Refresh runs DataSourceString, keeps the rows in
    /// ComboDataDT and lists them by the Mapping column; ColumnHeaders, DropDownColumns and
    /// SearchColumn name the columns shown and searched, EmptyText the prompt of an empty box.
    /// While ShowUpdown is off (the windows turn it off while they set the list or the index by
    /// code) a change of the selection raises no SelectedIndexChanged. (Written from its callers
    /// in FFLDispose and GunsmithReturn.)
    /// </summary>
    public class ComboBoxVendor : ComboBoxEx
    {
        public DataTable ComboDataDT = new DataTable();

        [Browsable(true), Category("TelvoLio"), DefaultValue(ComboTypeEnum.Vendor)]
        public ComboTypeEnum ComboType { get; set; } = ComboTypeEnum.Vendor;

        [Browsable(true), Category("TelvoLio"), DefaultValue("")]
        public string EmptyText { get; set; } = string.Empty;

        [Browsable(true), Category("TelvoLio"), DefaultValue("")]
        public string Mapping { get; set; } = string.Empty;

        [Browsable(true), Category("TelvoLio"), DefaultValue("")]
        public string ColumnHeaders { get; set; } = string.Empty;

        [Browsable(true), Category("TelvoLio"), DefaultValue("")]
        public string DataSourceString { get; set; } = string.Empty;

        [Browsable(true), Category("TelvoLio"), DefaultValue("")]
        public string DropDownColumns { get; set; } = string.Empty;

        [Browsable(true), Category("TelvoLio"), DefaultValue("")]
        public string SearchColumn { get; set; } = string.Empty;

        [Browsable(true), Category("TelvoLio"), DefaultValue(true)]
        public bool ShowUpdown { get; set; } = true;

        /// <summary>Reloads the list from DataSourceString (when one is set) and redraws the box.</summary>
        public override void Refresh()
        {
            if (!string.IsNullOrEmpty(DataSourceString))
            {
                ComboDataDT = new DBConnect().Select(DataSourceString, 0, 0, "", "", "", false);
                if (!string.IsNullOrEmpty(Mapping) && ComboDataDT.Columns.Contains(Mapping))
                {
                    DisplayMember = Mapping;
                    ValueMember = Mapping;
                }
                DataSource = ComboDataDT;
                SelectedIndex = -1;
                Text = string.Empty;
            }
            WatermarkText = EmptyText;
            base.Refresh();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (ShowUpdown)
            {
                base.OnSelectedIndexChanged(e);
            }
        }
    }

    /// <summary>The party drop-down listing gunsmiths (see ComboBoxVendor).</summary>
    public class ComboBoxGunsmith : ComboBoxVendor
    {
        public ComboBoxGunsmith()
        {
            ComboType = ComboTypeEnum.Gunsmith;
        }
    }
}
