/*
 * Lets a user link the record shown in read-only text boxes to an item picked in the combo box,
 * saving the link as a database cross-reference. Picking an entry whose text contains "Add New
 * QBItem" removes any existing link, opens a modal form seeded with the record's fields, then
 * hides and disables the control. Other picks insert a cross-reference when qbItem_Id is blank and
 * update the xrefid row otherwise. Callers fill the public fields and boxes first,
 * CleanUserControl resets them, and refeshGrid mirrors the shared RefreshMappingGrid setting after
 * each change.
 */
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.QBMappings
{
    public partial class QBitemsUC : UserControl
    {
        private DBConnect oDbConn = new DBConnect(Globals.ConnectionString);

        public string importer = string.Empty;
        public string qbItem_Id = string.Empty;
        public string description = string.Empty;

        /// <summary>
        /// Identifies the existing cross-reference row; 0 means there is none.
        /// </summary>
        public int xrefid;
        /// <summary>
        /// Only a stored value equal to 1 makes this true; each selection change re-reads it the
        /// same way.
        /// </summary>
        public bool refeshGrid = Convert.ToSingle(Globals.SettingsTable.Rows[0]["RefreshMappingGrid"]) == 1 ? true : false;
        public QBitemsUC()
        {
            InitializeComponent();
        }

        private void qbComboBoxItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (qbComboBoxItem.Text.Contains("Add New QBItem"))
            {
                // Only a positive id names an existing link, so the 0 set by CleanUserControl
                // skips the removal.
                if (xrefid > 0)
                {
                    int rrr = oDbConn.RemoveFFLToQbIDMap(xrefid, Convert.ToInt32(Globals.SettingsTable.Rows[0]["uid"]));//Remove Mapping for the QbID
                }
                // Sets the flag before the dialog opens; refeshGrid is read back from it once the
                // dialog closes.
                Globals.SettingsTable.Rows[0]["RefreshMappingGrid"] = 1;
                DataTable dtQBrecord = new DataTable();
                DataColumn newInvoiceNumberColumn = dtQBrecord.Columns.Add("Sku", typeof(string));
                DataColumn newDateCodeColumn = dtQBrecord.Columns.Add("Manufacturer", typeof(string));
                dtQBrecord.Columns.Add("Importer", typeof(string));
                DataColumn newTotalamainColumn = dtQBrecord.Columns.Add("model", typeof(string));
                DataColumn newTotaltaxColumn = dtQBrecord.Columns.Add("CGtype", typeof(string));
                DataColumn newTypeColumn = dtQBrecord.Columns.Add("type", typeof(string));
                dtQBrecord.Columns.Add("description", typeof(string));

                DataRow drQBrecord = dtQBrecord.NewRow();
                // DataTable column lookup falls back to case-insensitive matching, so "sku" and
                // "CGType" reach the "Sku" and "CGtype" columns.
                drQBrecord["sku"] = textBoxSku.Text;
                drQBrecord["Manufacturer"] = textBoxManufacturer.Text;
                drQBrecord["Importer"] = importer;
                drQBrecord["model"] = textBoxModel.Text;
                drQBrecord["CGType"] = textBoxCaliberGauge.Text;
                drQBrecord["type"] = textBoxType.Text;
                drQBrecord["description"] = description;
                Addnewitem(drQBrecord);
                // Returns to the hidden, disabled state the designer sets, so the caller has to
                // show it again.
                this.Visible = false;
                this.Enabled = false;
                refeshGrid = Convert.ToSingle(Globals.SettingsTable.Rows[0]["RefreshMappingGrid"]) == 1 ? true : false;
            }
            else
            {
                // With no item id, a pick creates a cross-reference keyed by the SKU text; an
                // empty combo text, as after CleanUserControl, writes nothing.
                if (String.IsNullOrWhiteSpace(qbItem_Id))//if there is no qbid selected
                {
                    if (!String.IsNullOrWhiteSpace(qbComboBoxItem.Text))//if there is a desc in the combobox
                    {
                        // The first column of the bound row behind the selection is stored as the
                        // item id, with the combo text as its description.
                        oDbConn.InsertQBItemxRef(textBoxSku.Text,
                            (((DataRowView)qbComboBoxItem.SelectedItem).Row[0]).ToString(),
                            qbComboBoxItem.Text);//update the header with the new desc
                        refeshGrid = Convert.ToSingle(Globals.SettingsTable.Rows[0]["RefreshMappingGrid"]) == 1 ? true : false;
                    }
                    else
                    {
                        refeshGrid = Convert.ToSingle(Globals.SettingsTable.Rows[0]["RefreshMappingGrid"]) == 1 ? true : false;
                    }
                }
                else
                {
                    // With an item id set, the row named by xrefid is rewritten with the new pick.
                    oDbConn.UpdateQBItemxRef(xrefid,
                        (((DataRowView)qbComboBoxItem.SelectedItem).Row[0]).ToString(),
                        qbComboBoxItem.Text);
                    refeshGrid = Convert.ToSingle(Globals.SettingsTable.Rows[0]["RefreshMappingGrid"]) == 1 ? true : false;
                }
            }
        }

        public void CleanUserControl()
        {
            // Cleared before the combo is emptied, so any selection event raised below reads
            // refeshGrid as false.
            Globals.SettingsTable.Rows[0]["RefreshMappingGrid"] = 0;
            // Cleared first: emptying the combo below raises its selection handler, which with an
            // item id still set would update that mapping from an empty selection.
            qbItem_Id = string.Empty;
            // This loop also covers the combo box, since it sits in the same panel.
            foreach (Control ctrl in this.tableLayoutPanel2.Controls)
            {
                ctrl.Text = string.Empty;
            }
            qbComboBoxItem.Text = string.Empty;
            this.qbComboBoxItem.SelectedIndex = -1;
            importer = string.Empty;
            description = string.Empty;
            xrefid = 0;
            qbComboBoxItem.fqb = false;
            this.qbComboBoxItem.Enabled = false;
        }

        private void Addnewitem(DataRow dr)//launch form!
        {
            using (QBItem.AddQBItem frmAdditem = new QBItem.AddQBItem(dr))
            {
                frmAdditem.StartPosition = FormStartPosition.CenterScreen;
                DialogResult result2 = frmAdditem.ShowDialog();
                // Runs whatever the dialog returns, so a newly added item can be listed when the
                // form closes.
                qbComboBoxItem.RefreshData();
            }
        }
    }
}
