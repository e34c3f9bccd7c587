/*
 * A DotNetBar combo box for choosing work order numbers. SetComboData runs a select through this
 * instance's DBConnect, keeps the rows in ComboDataDT and binds them with work_order_number as
 * both display and value member. AddEmptyRow reaches the query as 1 or 0. CapsOnly, IsNewWorkOrder
 * and AddEmptyRow feed the completion check that runs on Tab or Return, and HaltSelection stops
 * SelectedIndexChanged from being raised. Layout and creation hooks pass the control to WinForm
 * helpers, and the width helpers are skipped at design time.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Utility;

namespace TelvoLio.Controls
{
    public class WorkOrderCombo : ComboBoxEx
    {
        /// <summary>
        /// Each combo builds its own connection from a Library constant when it is constructed, and
        /// SetComboData queries through it.
        /// </summary>
        private readonly DBConnect RsConn = new DBConnect(Library.CONN_GUNSMITH);

        /// <summary>
        /// Holds the rows from the last SetComboData call and stays null until that first call.
        /// </summary>
        public DataTable ComboDataDT;

        private bool cBaddNewWorkOrder;

        private bool cBaddRow;

        private bool cBcapsOnly;

        private bool cBhaltSelection;

        private IContainer components = null;

        private string cSselectString = string.Empty;

        public WorkOrderCombo()
        {
        }

        /// <summary>
        /// Browsable(false) hides this flag from the designer's property grid, so it can only be
        /// set in code.
        /// </summary>
        [Browsable(false)]
        [Category("TelvoLio")]
        [Description("If true then a new Work Order is to be generated")]
        [DefaultValue(false)]
        public bool IsNewWorkOrder
        {
            get
            {
                return this.cBaddNewWorkOrder;
            }
            set
            {
                this.cBaddNewWorkOrder = value;
            }
        }

        /// <summary>
        /// The DefaultValue attribute and the backing field are both false, so a new
        /// instance does not add the blank row until this is set.
        /// </summary>
        [Description("If true adds empty row to WorkOrderCombo")]
        [DefaultValue(false)]
        [Category("TelvoLio")]
        [Browsable(true)]
        public bool AddEmptyRow
        {
            get
            {
                return this.cBaddRow;
            }
            set
            {
                this.cBaddRow = value;
            }
        }

        /// <summary>
        /// The DefaultValue attribute and the backing field are both false.
        /// </summary>
        [Description("If true only allows CAPS in WorkOrderCombo")]
        [Browsable(true)]
        [Category("TelvoLio")]
        [DefaultValue(false)]
        public bool CapsOnly
        {
            get
            {
                return this.cBcapsOnly;
            }
            set
            {
                this.cBcapsOnly = value;
            }
        }

        [Description("Set this to true to keep the selected index from firing")]
        [DefaultValue(false)]
        [Category("TelvoLio")]
        [Browsable(true)]
        public bool HaltSelection
        {
            get
            {
                return this.cBhaltSelection;
            }
            set
            {
                this.cBhaltSelection = value;
            }
        }

        [Browsable(true)]
        [Category("TelvoLio")]
        [Description("Specify the SQL Select statement to populate the WorkOrderCombo")]
        public string SelectString
        {
            get
            {
                return this.cSselectString;
            }
            set
            {
                this.cSselectString = value;
            }
        }

        /// <summary>
        /// The width lock runs only at run time, so the designer can still resize the control,
        /// while the default item binding is removed in both modes.
        /// </summary>
        protected override void InitLayout()
        {
            WinForm.RemoveDefaultItemBinding(this);
            if (!WinForm.IsInDesignMode(this))
            {
                WinForm.LockComboWidth(this);
            }
        }

        protected override void OnCreateControl()
        {
            WinForm.SetComboBoxReadOnly(this);
            if (!WinForm.IsInDesignMode(this))
            {
                WinForm.SetDropDownWidth(this);
            }
        }

        /// <summary>
        /// Fetches the rows, stores them in ComboDataDT and then binds that same table, so the
        /// field and the bound data match. Display and value member are both set to
        /// work_order_number after binding.
        /// </summary>
        public void SetComboData()
        {
            WinForm.SetWorkOrderCombo(this);
            this.ComboDataDT = DatabaseOps.SqlSelectDT(this.RsConn, WinForm.SelectString(this), "work_order_number", "work_order_number", "", "", "", "", this.AddEmptyRow ? 1 : 0);
            WinForm.SetComboDataDT(this, this.ComboDataDT);
            WinForm.SetComboDisplayMember(this, "work_order_number");
            WinForm.SetComboValueMember(this, "work_order_number");
        }

        /// <summary>
        /// Sets the display and value member without querying, for use when the data is already
        /// bound.
        /// </summary>
        public void SetComboParameters()
        {
            WinForm.SetComboDisplayMember(this, "work_order_number");
            WinForm.SetComboValueMember(this, "work_order_number");
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Only Tab and Return start the completion check. Other keys go straight to the
                // base handler.
                if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                {
                    WinForm.SetKeyDownE(e, this.CapsOnly ? true : false);
                    WinForm.SetKeyDownE(e, this.IsNewWorkOrder ? true : false);
                    bool flag = WinForm.GetWorkOrderComboBoxComplete(WinForm.GetComboBoxText(this), this, this.CapsOnly ? true : false, true, this.IsNewWorkOrder ? true : false, this.AddEmptyRow ? true : false);
                }
            }
            catch
            {
            }
            // Any exception from the calls above is caught, so this line always runs and the base
            // key handling and KeyDown event go ahead.
            base.OnKeyDown(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // When HaltSelection is true the base call is skipped, so SelectedIndexChanged is not
            // raised to subscribers.
            if (!this.cBhaltSelection)
            {
                base.OnSelectedIndexChanged(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                IContainer obj = this.components;
                // The container may be null here, so it is disposed only when present. The base
                // class is disposed in every case.
                if (obj != null)
                {
                    obj.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
