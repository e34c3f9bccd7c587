/*
 * Fills the vendor form from the first row of vendorTable when it loads. The window is shrunk and
 * both panels are hidden before any field is set. The name is shown in title case in two text
 * boxes. An address block, built by one of two format strings depending on whether one column
 * holds text, goes into the rich text box.
 */
using DevComponents.DotNetBar;
using Singletons;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;



namespace TelvoLio.QBVendor
{
    public partial class AddQBVendor : OfficeForm
    {
        private void AddQBVendorLoad(object sender, EventArgs e)
        {
            this.Text = "QBV "+ProductVersion;// 加入版本號
            this.Size = new Size(400, 200);//定义窗口的大小
            mainPanel.Visible = false;
            layoutPanel.Visible = false;

            // The table must hold at least one row; an empty table throws here, after the window
            // has already been resized and hidden.
            DataRow row = this.vendorTable.Rows[0];
            // Lowercasing first matters because ToTitleCase leaves all-uppercase words unchanged,
            // so "ACME SUPPLY" becomes "Acme Supply" only after ToLower.
            qbTextBoxVendorName.Text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(row[StringResources.GetString(16848)].ToString().ToLower());
            accountTextBox.Text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(row[StringResources.GetString(16848)].ToString().ToLower());

            string address;
            // A DBNull cell turns into an empty string through ToString, so a missing value picks
            // the shorter format below.
            if (!string.IsNullOrEmpty(row[StringResources.GetString(16871)].ToString()))
            {
                // The postal code is cut to at most its first five characters; a shorter stored
                // value is used as it is. This format receives nine
                // arguments, indices 0 to 8.
                address = string.Format(StringResources.GetString(16900),
                    qbTextBoxVendorName.Text,
                    Environment.NewLine,
                    CultureInfo.CurrentCulture.TextInfo.ToTitleCase(row[StringResources.GetString(16961)].ToString().ToLower()),
                    Environment.NewLine,
                    CultureInfo.CurrentCulture.TextInfo.ToTitleCase(row[StringResources.GetString(16871)].ToString().ToLower()),
                    Environment.NewLine,
                    CultureInfo.CurrentCulture.TextInfo.ToTitleCase(row[StringResources.GetString(16990)].ToString().ToLower()),
                    row[StringResources.GetString(17013)].ToString(),
                    row[StringResources.GetString(17038)].ToString().Substring(0, Math.Min(5, row[StringResources.GetString(17038)].ToString().Length)));
            }
            else
            {
                // This format receives seven arguments, indices 0 to 6, because the tested field
                // and its line break are left out.
                address = string.Format(StringResources.GetString(17059),
                    qbTextBoxVendorName.Text,
                    Environment.NewLine,
                    CultureInfo.CurrentCulture.TextInfo.ToTitleCase(row[StringResources.GetString(16961)].ToString().ToLower()),
                    Environment.NewLine,
                    CultureInfo.CurrentCulture.TextInfo.ToTitleCase(row[StringResources.GetString(16990)].ToString().ToLower()),
                    row[StringResources.GetString(17013)].ToString(),
                    row[StringResources.GetString(17038)].ToString().Substring(0, Math.Min(5, row[StringResources.GetString(17038)].ToString().Length)));
            }
            // Any text already in the box is replaced by the built address.
            richTextBoxExAddress.Text = address;
        }
    }
}
