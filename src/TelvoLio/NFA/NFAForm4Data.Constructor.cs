/*
 * Holds the state of a DotNetBar form for one NFA Form 4 record and builds its controls. The
 * constructor stores the record id, sets the session's current user and then calls
 * InitializeComponent. Field initializers, including the database connection and the two empty
 * tables, run before the constructor body. Two private properties read the form's data:
 * detailsName parses the details text box, and detailsValue joins two cells of detailsDT.
 * detailsDT starts null, so it must be assigned before detailsValue is read.
 */
using App.Singletons;
using DevComponents.Editors;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
	public partial class NFAForm4Data : DevComponents.DotNetBar.Office2007Form
	{
		private long serial_number_id;
		private int nfa_form4_id;
		/// <summary>
		/// Starts null, like detailsDT below; each must be assigned before any code indexes into
		/// it.
		/// </summary>
		private DataTable nfaData;
        private DataTable detailsDT;
        /// <summary>
        /// Created empty here, so the public properties in the other part of this class return a
        /// usable table even if no caller has set one.
        /// </summary>
        private DataTable nfaAdditionalInfoDT = new DataTable();
        private DataTable responsiblePersonsDT = new DataTable();
        private int user_id;
        /// <summary>
        /// Starts as "load" for every new form instance.
        /// </summary>
        private string mode = "load";
        private string statusText = ResourceStrings.Get(25262);
        /// <summary>
        /// Created when the form object is constructed, before the constructor body runs, so it
        /// exists even before SetCurrentUser is called.
        /// </summary>
        private DBConnect Database = new DBConnect(ResourceStrings.Get(5233));
        private LeoService userInfo = new LeoService();

        private IContainer components;
        /// <summary>
        /// The control fields from here down are created and laid out by InitializeComponent; they
        /// stay null until that call finishes.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx mainPanel;
        private DevComponents.DotNetBar.Controls.GroupPanel grpNotes;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNotes;
        private DevComponents.DotNetBar.Controls.GroupPanel grpDetails;
        private TelvoLio.Controls.TextBoxBase txtDetails;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDetails1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDetails2;
        private DevComponents.DotNetBar.LabelX lblDetails1;
        private DevComponents.DotNetBar.LabelX lblDetails2;
        private DevComponents.DotNetBar.LabelX lblDetails3;
        private TelvoLio.Controls.TextBoxBase txtDetails2;
        private TelvoLio.Controls.TextBoxBase txtDetails3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDetails3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDetails4;
        private DevComponents.DotNetBar.LabelX lblDetails4;
        private Panel pnlDetails;
        private DevComponents.DotNetBar.StyleManager styleManager;
        private DevComponents.DotNetBar.Controls.GroupPanel grpOptions;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkOption1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkOption2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkOption3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkOption4;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkOption5;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkOption6;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkOption7;
        private Panel pnlOptions;
        private TelvoLio.Controls.TextBoxBase txtField1;
        private TelvoLio.Controls.TextBoxBase txtField2;
        private DevComponents.DotNetBar.LabelX lblField1;
        private DevComponents.DotNetBar.LabelX lblField2;
        private DevComponents.DotNetBar.LabelX lblField3;
        private TelvoLio.Controls.TextBoxBase txtField3;
        private DevComponents.DotNetBar.LabelX lblField4;
        private TelvoLio.Controls.TextBoxBase txtField4;
        private DevComponents.DotNetBar.LabelX lblField5;
        private TelvoLio.Controls.TextBoxBase txtField5;
        private DevComponents.DotNetBar.LabelX lblField6;
        private TelvoLio.Controls.TextBoxBase txtField6;
        private DevComponents.DotNetBar.LabelX lblField7;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private TelvoLio.Controls.TextBoxBase txtField7;
        private DevComponents.DotNetBar.Controls.GroupPanel grpDate;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtiDate;
        private TelvoLio.Controls.TextBoxBase txtField8;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter;
        private TelvoLio.Controls.TextBoxBase txtField9;
        private DevComponents.DotNetBar.LabelX lblField9;
        private TelvoLio.Controls.TextBoxBase txtField10;
        private DevComponents.DotNetBar.LabelX lblField10;
        private TelvoLio.Controls.TextBoxBase txtField11;
        private DevComponents.DotNetBar.LabelX lblField11;
        private TelvoLio.Controls.TextBoxBase txtField12;
        private DevComponents.DotNetBar.LabelX lblField12;
        private DevComponents.DotNetBar.LabelX lblField13;
        private TelvoLio.Controls.TextBoxBase txtField13;
        private DevComponents.DotNetBar.LabelX lblField14;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkField1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkField2;
        private DevComponents.DotNetBar.LabelX lblField15;
        private TelvoLio.Controls.TextBoxBase txtField14;
        private DevComponents.DotNetBar.LabelX lblField16;
        private TelvoLio.Controls.TextBoxBase txtField15;
        private DevComponents.DotNetBar.LabelX lblField17;
        private TelvoLio.Controls.TextBoxBase txtField16;
        private DevComponents.DotNetBar.LabelX lblField18;
        private DevComponents.DotNetBar.Controls.GroupPanel grpAdditionalInfo;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvAdditionalInfo;
        private DataGridViewTextBoxColumn colAdditional1;
        private DataGridViewTextBoxColumn colAdditional2;
        private DataGridViewTextBoxColumn colAdditional3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAdditional;
        private DataGridViewTextBoxColumn colAdditional4;
        private DataGridViewTextBoxColumn colAdditional5;
        private DataGridViewTextBoxColumn colAdditional6;
        private DevComponents.DotNetBar.Controls.GroupPanel grpResponsiblePerson;
        private TelvoLio.Controls.ComboBoxBase cbResponsiblePerson;

        /// <summary>
        /// Only id is stored on the instance; user_id goes to SessionManager, and the user_id field
        /// keeps its default value of 0.
        /// </summary>
        public NFAForm4Data(int id, int user_id)
        {
            this.nfa_form4_id = id;
            // Runs before InitializeComponent, so the current user is already set while the
            // controls are being built.
            SessionManager.SetCurrentUser(user_id);
            InitializeComponent();
        }

        private string detailsName
        {
            get 
            { 
                // Split always returns at least one element, so tmp[0] cannot go out of range. For
                // example, "Serial: 123" gives "Serial", text with no colon is returned whole, and
                // empty text gives "".
                var tmp = txtDetails.Text.Split(':');
                return tmp[0];
            }
        }

        private string detailsValue
        {
            get
            {
                // Reads a row by a fixed index and a cell by column name. It throws if detailsDT
                // is null, has too few rows or lacks the column.
                var first = detailsDT.Rows[Constants.Get(11324)][ResourceStrings.Get(29515)];
                // A DataRow returns DBNull.Value rather than null for an empty cell, and its
                // ToString gives "", so an empty cell adds nothing to the result.
                var firstText = first == null ? null : first.ToString();
                var separator = ResourceStrings.Get(23260);
                var second = detailsDT.Rows[Constants.Get(11328)][ResourceStrings.Get(29572)];
                var secondText = second == null ? null : second.ToString();

                // string.Concat treats a null argument as empty. For example, cells "A" and "B"
                // give "A", then the separator, then "B".
                return string.Concat(firstText, separator, secondText);
            }
        }
    }
}
