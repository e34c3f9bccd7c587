/*
 * Once the user confirms, it writes the current record through Db1Table.Write, empties the eighth
 * table's rows and the entry text boxes, and reloads the second table; the reset handler only
 * reloads the record list.
 */
using DevComponents.DotNetBar;
using TelvoLio.Controls;
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    public partial class NFAManager : OfficeForm
    {
        private void OnSaveRecordClick(object sender, EventArgs e)
        {
            try
            {
                // Button2 is the default, so pressing Enter answers No and only an explicit Yes
                // continues.
                if (MessageBox.Show(Constants.SaveMyAppsDocument, FixedText.Ask,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // a and b are paths inside the app's Home/NFA folder under My Documents,
                    // ending in the PDF and IIF names.
                    string a = Path.Combine(Path.Combine(Path.Combine(Path.Combine(
                               Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                               Constants.MyAppsDirName), FixedText.Home), FixedText.NFA),
                               FixedText.NFA_PDF);
                    string b = Path.Combine(Path.Combine(Path.Combine(Path.Combine(
                               Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                               Constants.MyAppsDirName), FixedText.Home), FixedText.NFA),
                               FixedText.NFA_IIF);
                    try { System.IO.File.Exists(a + b); } catch { }
                    Db1Table.Write(database, FixedText.NFAs, recordId, string.Empty, true);
                    // The form is cleared only after Write returns; if any step throws, the
                    // remaining steps are skipped and the outer catch drops the exception.
                    EighthTable.Rows.Clear();
                    Controller.ClearTextBoxes(ReferenceBox, SixthCodeBox, DateBox,
                         CodeBox, OwnerBox, SecondCodeBox, FirstCodeBox,
                         NinthCodeBox, EighthCodeBox);
                    LoadSecondTable();
                }
            }
            catch { }
        }

        private void OnResetClick(object sender, EventArgs e)
        {
            // Reset reloads without asking for confirmation.
            LoadRecords();
        }
    }
}
