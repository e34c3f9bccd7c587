using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;

namespace TelvoLio.Form4473
{
    /// <summary>
    /// Fills a picker of the manual 4473 window; Manual4473's background worker runs FillComboBox on the
    /// window's thread (Owner.Invoke). A program picker (ComboBoxBase) loads its own query; the plain picker the
    /// worker is started with (the FFL picker whose typed number Manual4473 checks against the dealers) lists
    /// the dealers' FFL numbers (Vendor).
    /// </summary>
    internal class ComboFiller
    {
        public Form Owner;

        public ComboBoxEx ComboBox;

        public void FillComboBox()
        {
            ComboBoxBase programPicker = ComboBox as ComboBoxBase;
            if (programPicker != null)
            {
                programPicker.SetComboData();
                return;
            }
            DataTable dealers;
            using (DBConnect db = new DBConnect())
            {
                dealers = db.Select("SELECT [VendorID], [FFLNumber] FROM [dbo].[Vendor] WHERE [FFLNumber] IS NOT NULL AND [FFLNumber] <> '' ORDER BY [FFLNumber]", 0, 0, "", "", "", false);
            }
            ComboBox.DisplayMember = "FFLNumber";
            ComboBox.ValueMember = "VendorID";
            ComboBox.DataSource = dealers;
        }
    }
}
