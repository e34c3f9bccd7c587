namespace TelvoLio.ManDispose {
    using System;
    using System.Windows.Forms;
    using System.Data;
    using System.Text;

    public partial class ManufactureDispose : DevComponents.DotNetBar.OfficeForm {

        private DataTable BuildReportTable(int selectedIndex) {
            DataTable _WorkTable = new DataTable();
            if (selectedIndex == 0) {
                String tmpStringSerial = this.resultGrid.Rows[0].Cells["W_smallerserial"].Value.ToString();
                String[] tmpItem = tmpStringSerial.Split(new char[] { '/' });
                String tmpStringSmalllotLike = String.Format("{0}{1}-{2}", tmpItem[0].ToString(), tmpItem[1].ToString(), tmpItem[2].ToString());
                _WorkTable = dataAccess.FillPagedTable("QueryWorkOutDate", 0, 0, tmpStringSmalllotLike, "", false);
            }
            else {
                String tmpStringSerial = this.resultGrid.Rows[selectedIndex].Cells["W_smallerserial"].Value.ToString();
                String[] tmpItem = tmpStringSerial.Split(new char[] { '/' });
                String tmpStringSmalllotLike = String.Format("{0}{1}-{2}", tmpItem[0].ToString(), tmpItem[1].ToString(), tmpItem[2].ToString());
                _WorkTable = dataAccess.FillPagedTable("QueryWorkOutDate", 0, 0, tmpStringSmalllotLike, "", false);
            }

            DataTable reportTable = new DataTable();
            reportTable.Columns.Add("入庫日", typeof(string));
            reportTable.Columns.Add("製號", typeof(string));
            reportTable.Columns.Add("料號", typeof(string));
            reportTable.Columns.Add("品名", typeof(string));
            reportTable.Columns.Add("規格", typeof(string));
            reportTable.Columns.Add("入庫數量", typeof(string));
            reportTable.Columns.Add("庫房", typeof(string));
            reportTable.Columns.Add("資料異常", typeof(string));

            DataRow dr = reportTable.NewRow();
            dr["入庫日"] = dateInput.Value.ToString("yyyy/MM/dd");
            dr["製號"] = _WorkTable.Rows[0]["W_smallerserial"].ToString();
            dr["料號"] = _WorkTable.Rows[0]["W_serialitemcode"].ToString();
            dr["品名"] = _WorkTable.Rows[0]["W_serialdescription"].ToString();
            dr["規格"] = _WorkTable.Rows[0]["W_serialspecification"].ToString();
            dr["入庫數量"] = _WorkTable.Rows[0]["W_Poutputqty"].ToString();
            dr["庫房"] = _WorkTable.Rows[0]["W_Pstorestoreoffcode"].ToString();
            dr["資料異常"] = codeTextBox.Text.Trim();
            reportTable.Rows.Add(dr);
            return reportTable;
        }
        #region Windows Form Designer operationNO
        private void ValidateTextBoxes(object sender, EventArgs e) {
            int iLocaX = 0;
            StringBuilder sText = new StringBuilder();
            foreach (Control item in buttonLayout.Controls) {
                if (item is TextBoxBase) {
                    if (!String.IsNullOrWhiteSpace(item.Text)) {
                        if (iLocaX == 0) {
                            sText.Append(String.Format("定位游標：「{0}」，按拼音碼尋找。\r\n", item.Name, item.Text));
                            iLocaX += 1;
                        } else {
                            sText.Append(String.Format("定位游標：「{0}」，按筆劃碼尋找。\r\n", item.Name, item.Text));
                            iLocaX += 1;
                        }
                    }
                }
            }
            dataTable2.DefaultView.RowFilter = sText.ToString();
        }
        private void ClearTextBoxOnEvent(object sender, EventArgs e) {
            ((TextBoxBase)sender).Text = String.Empty;
        }
        private void ClearAllTextBoxes(object sender, EventArgs e) {
            foreach (Control item in buttonLayout.Controls) {
                if (item is TextBoxBase) {
                    ((TextBoxBase)item).Text = String.Empty;
                }
            }
        }
        private void UpdateRecordCountLabel(object sender, EventArgs e) {
            statusLabel.Text = (resultGrid.Rows.Count <= 1)
                ? string.Format("連{0}筆.共{0}行", resultGrid.Rows.Count)
                : string.Format("連{0}筆.共{0}行", resultGrid.Rows.Count);
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
