/*
 * A combo box that fills itself from database tables chosen by ComboType. Item loads active
 * descriptions, while Customer and Vendor load active ListID and Name pairs. InitLayout first sets
 * member names, drop-down style and autocomplete. OnCreateControl then loads the table, inserts
 * placeholder rows at the top and binds the table as the data source. Both steps are skipped in
 * the designer. HaltSelection lets callers suppress SelectedIndexChanged while they change the
 * selection from code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.ComponentModel;

namespace TelvoLio.QBControls
{
	/// <summary>
	/// QuickBooks Combo Box (Text or List)
	/// </summary>
	public partial class QBComboBox : DevComponents.DotNetBar.Controls.ComboBoxEx 
	{
		/// <summary>
		/// Holds the table last loaded by SetComboData, including its inserted placeholder rows, so
		/// callers can read the rows behind the list.
		/// </summary>
		public DataTable ComboDataDT;

		/// <summary>
		/// Built as a field initializer, so every instance creates its connection helper from
		/// ClassMain.ConnString at construction, even in the designer.
		/// </summary>
		private DBConnect dB = new DBConnect(ClassMain.ConnString);
		/// <summary>
		/// new on an enum gives its zero value, which is the starting ComboType until it is
		/// assigned.
		/// </summary>
		private ComboTypeQBEnum _ComboType = new ComboTypeQBEnum();
		private bool _HaltSelection = false;
		private string _SelectString = string.Empty;
		private System.ComponentModel.IContainer components;

        #region Constructor(s)

        public QBComboBox()
        {
        }

        #endregion

        #region Properties

        [
            System.ComponentModel.Description("Specify the SQL Select statement to populate the ComboBoxFirearms"),
            System.ComponentModel.Category("TelvoLio"),
            System.ComponentModel.Browsable(false)
        ]
        public string SelectString
        {
            get { return _SelectString; }
            set { _SelectString = value; }
        }

        [
        System.ComponentModel.Category("TelvoLio"),
        System.ComponentModel.DefaultValue(ComboTypeQBEnum.Item),
        System.ComponentModel.Description("Specify what data is displayed in the combobox"),
        System.ComponentModel.Browsable(true)
        ]
        public ComboTypeQBEnum ComboType
        {
            get
            {
                return _ComboType;
            }
            set
            {
                _ComboType = value;
            }
        }

        [
        System.ComponentModel.Category("TelvoLio"),
        System.ComponentModel.DefaultValue(false),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Set this to true to keep the selected index from firing")
        ]
        public bool HaltSelection
        {
            get { return this._HaltSelection; }
            set { this._HaltSelection = value; }
        }

        #endregion

        protected override void InitLayout()
        {
            base.InitLayout();

            // DesignMode keeps the designer from running the autocomplete lookup for Item.
            if (!DesignMode)
            {
                SetComboControlPropsOnLoad();
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!DesignMode)
            {
                // Loading happens at handle creation rather than in the constructor, so a
                // ComboType assigned after construction is the one that picks the table.
                SetComboData();
            }
        }

        public void SetComboData()
        {
            try
            {
                switch (ComboType)
                {
                    case ComboTypeQBEnum.Item:
                        BringToFront();
                        // The query returns only the Description column, so SetFirearmComboRows
                        // writes N/A into that single column.
                        ComboDataDT = dB.OpenTable("od", "Select Description from Description where Inactive = 0 order by Description", "Description");
                        // Order matters: the blank row is inserted at index 0, then the N/A row is
                        // inserted at index 0 above it, so the list reads N/A, blank, then the
                        // descriptions.
                        SetDefaultRow();
                        SetFirearmComboRows();

                        // DataSource is assigned after the placeholder rows exist, so the bound
                        // list includes them. For Item, the ListItems source set below replaces
                        // the CustomSource chosen in SetComboControlPropsOnLoad.
                        this.DataSource = ComboDataDT;
                        this.DisplayMember = "Description";
                        this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                        this.AutoCompleteSource = AutoCompleteSource.ListItems;
                        break;

                    case ComboTypeQBEnum.Customer:
                        BringToFront();
                        // ListID becomes the hidden value and Name the shown text. The blank
                        // default row leaves both columns empty, so selecting it yields no ListID.
                        ComboDataDT = dB.OpenTable("od", "Select ListID, Name from Customer where Inactive = 0 order by Name", "Name");
                        SetDefaultRow();

                        this.DataSource = ComboDataDT;
                        this.ValueMember = "ListID";
                        this.DisplayMember = "Name";
                        this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                        this.AutoCompleteSource = AutoCompleteSource.ListItems;
                        break;

                    case ComboTypeQBEnum.Vendor:
                        BringToFront();
                        ComboDataDT = dB.OpenTable("od", "Select ListID, Name from Vendor where Inactive = 0 order by Name", "Name");
                        SetDefaultRow();

                        this.DataSource = ComboDataDT;
                        this.ValueMember = "ListID";
                        this.DisplayMember = "Name";
                        this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                        this.AutoCompleteSource = AutoCompleteSource.ListItems;
                        break;
                }
            }
            catch (Exception eX)
            {
            }
        }

        /// <summary>
        /// Runs before any data is bound and sets the same ValueMember, DisplayMember and
        /// DropDownList style for every type. Item differs only in drawing its autocomplete entries
        /// from a separate lookup.
        /// </summary>
        private void SetComboControlPropsOnLoad()
        {
            switch (ComboType)
            {
                case ComboTypeQBEnum.Item:
                    this.ValueMember = "ListID";
                    this.DisplayMember = "Name";
                    this.DropDownStyle = ComboBoxStyle.DropDownList;
                    // AddRange appends to whatever the custom source already holds rather than
                    // replacing it.
                    this.AutoCompleteCustomSource.AddRange(TelvoLio.QuickBooks.DataAccessQB.LookupAutoCompleteList("tblOnlineItems", "Description"));
                    this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    this.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    break;

                case ComboTypeQBEnum.Customer:
                    this.ValueMember = "ListID";
                    this.DisplayMember = "Name";
                    this.DropDownStyle = ComboBoxStyle.DropDownList;
                    this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    this.AutoCompleteSource = AutoCompleteSource.ListItems;
                    break;

                case ComboTypeQBEnum.Vendor:
                    this.ValueMember = "ListID";
                    this.DisplayMember = "Name";
                    this.DropDownStyle = ComboBoxStyle.DropDownList;
                    this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    this.AutoCompleteSource = AutoCompleteSource.ListItems;
                    break;
            }

            this.AutoCompleteMode = this.AutoCompleteMode;
            this.AutoCompleteSource = this.AutoCompleteSource;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // When HaltSelection is true, the selection itself still changes, but the base method
            // is skipped, so SelectedIndexChanged subscribers are not notified.
            if(!_HaltSelection)
                base.OnSelectedIndexChanged(e);
        }

        private void SetDefaultRow()
        {
            // NewRow builds a row with the table's columns and fills none of them. AcceptChanges
            // marks the inserted row as unchanged, so the table reports no pending additions.
            DataRow dr = ComboDataDT.NewRow();
            ComboDataDT.Rows.InsertAt(dr, 0);
            ComboDataDT.AcceptChanges();
        }

        private void SetFirearmComboRows()
        {
            DataRow dr = ComboDataDT.NewRow();
            // Fills the first column, and the second when present, with "N/A", which gives a
            // selectable placeholder entry.
            dr[0] = "N/A";
            if (ComboDataDT.Columns.Count > 1)
                dr[1] = "N/A";
            // Inserting at index 0 puts this row above the blank row that SetDefaultRow added
            // earlier.
            ComboDataDT.Rows.InsertAt(dr, 0);
            ComboDataDT.AcceptChanges();
        }

        protected override void Dispose(bool disposing)
        {
            // components is created only by InitializeComponent, which the constructor does not
            // call, so the null check keeps Dispose from failing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
