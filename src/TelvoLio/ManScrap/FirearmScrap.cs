/*
 * A form that shows records from a database table in a grid and lets the user enter values in a
 * panel of text boxes. The constructor stores the user ID in a shared session value. Changing the
 * filter date reloads the grid through FillListView, which replaces the scrapFirearms table and
 * binds it to dgvScrap. Clicking a row first loads the single record keyed by that row's cell
 * value, passes it along with the filter date to Singleton035, then reloads the list.
 * btnClear_Click builds a string from the filled-in boxes and hands it, with the current
 * scrapFirearms table, to SingletonHolderD.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataAccess;

namespace TelvoLio.ManScrap
{
    using DataAccess = global::DataAccess;
    public partial class FirearmScrap : DevComponents.DotNetBar.OfficeForm
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX hdrLabel;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtiFilterDate;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvScrap;
        private System.Windows.Forms.DataGridViewTextBoxColumn column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn column13;
        private System.Windows.Forms.DataGridViewCheckBoxColumn column14;
        private System.Windows.Forms.DataGridViewCheckBoxColumn column15;
        private System.Windows.Forms.DataGridViewCheckBoxColumn column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn column18;
        private System.Windows.Forms.DataGridViewCheckBoxColumn column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn column25;
        private System.Windows.Forms.DataGridViewTextBoxColumn column26;
        private System.Windows.Forms.DataGridViewTextBoxColumn column27;
        private System.Windows.Forms.DataGridViewTextBoxColumn column28;
        private System.Windows.Forms.DataGridViewTextBoxColumn column29;
        private System.Windows.Forms.DataGridViewTextBoxColumn column30;
        private System.Windows.Forms.DataGridViewTextBoxColumn column31;
        private System.Windows.Forms.DataGridViewTextBoxColumn column32;
        private System.Windows.Forms.DataGridViewTextBoxColumn column33;
        private System.Windows.Forms.DataGridViewTextBoxColumn column34;
        private System.Windows.Forms.DataGridViewTextBoxColumn column35;
        private System.Windows.Forms.DataGridViewTextBoxColumn column36;
        private System.Windows.Forms.DataGridViewTextBoxColumn column37;
        private System.Windows.Forms.DataGridViewTextBoxColumn column38;
        private System.Windows.Forms.DataGridViewTextBoxColumn column39;
        private System.Windows.Forms.DataGridViewCheckBoxColumn column40;
        private System.Windows.Forms.DataGridViewCheckBoxColumn column41;
        private System.Windows.Forms.DataGridViewCheckBoxColumn column42;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel pnlFields;
        private TelvoLio.Controls.TextBoxBase txtField1;
        private TelvoLio.Controls.TextBoxBase txtField2;
        private TelvoLio.Controls.TextBoxBase txtField3;
        private TelvoLio.Controls.TextBoxBase txtField4;
        private TelvoLio.Controls.TextBoxBase txtField5;
        private TelvoLio.Controls.TextBoxBase txtField6;
        private TelvoLio.Controls.TextBoxBase txtField7;
        private TelvoLio.Controls.TextBoxBase txtField8;
        private TelvoLio.Controls.TextBoxBase txtField9;
        private TelvoLio.Controls.TextBoxBase txtField10;
        private TelvoLio.Controls.TextBoxBase txtField11;
        private DevComponents.DotNetBar.ButtonX buttonX1;

        /// <summary>
        /// Table from the most recent load. FillListView and dgvScrap_CellClick both replace it.
        /// Because a cell click ends with FillListView, btnClear_Click normally receives the list
        /// table, not a single record.
        /// </summary>
        System.Data.DataTable scrapFirearms = new System.Data.DataTable();
        DataAccess.SqlDataAccess DisposalRecords = new DataAccess.SqlDataAccess();

        /// <summary>
        /// Read once when the form is built. Both queries are built from it, so a change here
        /// affects the list and the row lookup alike.
        /// </summary>
        string sConnectionString = ResourceStrings.Get(57875);
        string _companyName = string.Empty;

        /// <summary>
        /// Main Constructor
        /// </summary>
        public FirearmScrap(int _userID)
        {
            // SessionID is a static shared value, so every later use of TelvoLio.Utility.General
            // sees this user. It is set before InitializeComponent so it is in place before the
            // controls are created.
            TelvoLio.Utility.General.SessionID = _userID;
            InitializeComponent();
        }

        #region EventHandlers

        /// <summary>
        /// Event to handle refreshing listview when user selects a new filter.
        /// </summary>
        private void cboFilter_DateValueChanged(object sender, System.EventArgs e)
        {
            // The grid is reloaded before the chosen date is saved under the session ID, so a
            // failed save still leaves the new list on screen.
            FillListView();
            TelvoLio.Utility.FormEvents.SaveDateTimeNull(dtiFilterDate, TelvoLio.Utility.General.SessionID);
        }

        /// <summary>
        /// Event that acts on a set row of the grid once the grid holds enough rows.
        /// </summary>
        private void dgvScrap_RowsChanged(object sender, System.EventArgs e)
        {
            // Rows[n] is valid only when n is below RowCount. RowCount above the threshold T means
            // at least T + 1 rows, so any configured index up to T can be read. For example, with
            // T = 3 and 4 rows, indexes 0 to 3 are valid.
            if (dgvScrap.RowCount > ConfigValues.GetInt(15248))
            {
                // The third configured integer becomes a flag: any non-zero value gives true, and
                // zero gives false.
                MessageDisplay.Invoke(dgvScrap.Rows[ConfigValues.GetInt(15252)], ConfigValues.GetInt(15256) != 0);
            }
        }

        /// <summary>
        /// Populate List View.
        /// </summary>
        private void FillListView()
        {
            // The query text is built from the connection string and a stored query resource, not
            // from any user input on the form.
            string p_Query = TextFormatter.Execute(sConnectionString, ResourceStrings.Get(56900));

            // The two empty strings and the three configured values are passed unchanged on every
            // reload, so only the filter step varies the result.
            scrapFirearms = DisposalRecords.FillPagedTable(p_Query, ConfigValues.GetInt(15260), ConfigValues.GetInt(15264), "", "", ConfigValues.GetInt(15268) != 0);
            // Binding the new table replaces every row in the grid, so any row selection made
            // before the reload is lost.
            dgvScrap.DataSource = scrapFirearms;
        }

        /// <summary>
        /// Shows the help topic for this form.
        /// </summary>
        private void hdrLabel_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // The help topic is resolved from this form instance and passed to Singleton064.
            Singleton064.Invoke(HelpTopicResolver.Execute(this));
        }

        /// <summary>
        /// Event handler that collects the entries of the filled-in text boxes.
        /// </summary>
        private void btnClear_Click(System.Object sender, System.EventArgs e)
        {
            string errorMsgs = "";
            // The counter decides which format the next entry uses. Only a value of exactly zero
            // selects the first-entry format.
            int i = ConfigValues.GetInt(15272);

            foreach (System.Windows.Forms.Control ctr in pnlFields.Controls)
            {
                // The single & evaluates both sides, so Text is read from every control. Only text
                // boxes with non-empty text go on to be added.
                if (ctr is System.Windows.Forms.TextBoxBase & TelvoLio.Utility.Validate.isEmpty(ctr.Text) == false)
                {
                    // For example, if the counter starts at 0 and the increment at 15276 is
                    // non-zero, then with three filled boxes the first uses format 39856 and the
                    // other two use 39889.
                    if (i == 0)
                    {
                        // Single quotes are doubled before the text joins the string, so O'Neil
                        // becomes O''Neil.
                        errorMsgs += TelvoLio.Utility.Strings.ConstructErrorString(ResourceStrings.Get(39856), ctr.Name.ToString(), ctr.Text.ToString().Replace("'", "''"));
                        i += ConfigValues.GetInt(15276);
                    }
                    else
                    {
                        errorMsgs += TelvoLio.Utility.Strings.ConstructErrorString(ResourceStrings.Get(39889), ctr.Name.ToString(), ctr.Text.ToString().Replace("'", "''"));
                        i += ConfigValues.GetInt(15280);
                    }
                }
            }

            // errorMsgs is passed even when it is empty, which happens when no text box has any
            // text.
            SingletonHolderD.Invoke(InstanceHolder036.Invoke(scrapFirearms), errorMsgs);
        }

        /// <summary>
        /// Clears and resets values for all fields.
        /// </summary>
        private void clearAll(object sender, System.EventArgs e)
        {
            System.Collections.IEnumerator myEnumerator = default(System.Collections.IEnumerator);
            myEnumerator = pnlFields.Controls.GetEnumerator();

            // This walks pnlFields.Controls directly. Labels and other non-text controls in the
            // panel are left as they are.
            while (myEnumerator.MoveNext())
            {
                System.Windows.Forms.Control ctr = (System.Windows.Forms.Control)myEnumerator.Current;
                if (ctr is System.Windows.Forms.TextBoxBase)
                {
                    TelvoLio.Utility.FormEvents.RemoveNewValue(ctr, string.Empty);
                }
            }
        }

        /// <summary>
        /// Clears the value of the text box that raised the event.
        /// </summary>
        private void txtField_Clear(object sender, System.EventArgs e)
        {
            // The box is taken from the sender, so one handler can serve every text field.
            TelvoLio.Utility.FormEvents.RemoveNewValue(sender as System.Windows.Forms.TextBoxBase, string.Empty);
        }

        /// <summary>
        /// Looks up the selected record, shows it in a dialog and refreshes the list.
        /// </summary>
        private void dgvScrap_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // A click on the column header reports RowIndex -1, and there is no record to look up
            // for it.
            if (e.RowIndex < 0)
            {
                return;
            }

            string p_Query = TextFormatter.Execute(sConnectionString, ResourceStrings.Get(57078));

            // The key comes from the clicked row's named column and replaces the configured value
            // that FillListView passes in the same position. A cell holding DBNull or text that is
            // not a number makes Convert.ToInt32 throw.
            scrapFirearms = DisposalRecords.FillPagedTable(p_Query, System.Convert.ToInt32(dgvScrap.Rows[e.RowIndex].Cells[ResourceStrings.Get(7472)].Value), ConfigValues.GetInt(15284), "", "", ConfigValues.GetInt(15288) != 0);

            // The value is copied into a local variable because SingletonHolder032.Execute takes
            // it by ref, and a property cannot be passed by ref.
            System.DateTime filterDate = dtiFilterDate.Value;
            SingletonHolder0412.Invoke(Singleton035.Execute(ResourceStrings.Get(57125), scrapFirearms, SingletonHolder032.Execute(ref filterDate), SingletonHolder0252.Execute()));
            // The single-record table is replaced here, so scrapFirearms and the grid hold the
            // full list again.
            FillListView();
        }

        #endregion EventHandlers

        /// <summary>
        /// components holds designer-created parts such as the tooltip. They are disposed only when
        /// disposing is true, and then the base form cleans up its own resources.
        /// </summary>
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
