using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

namespace TelvoLio.LEEP
{
    public class UtahTransactionForm : OfficeForm
    {
        #region Private Collections

        private IContainer components = null;
        private ButtonX btnOK;
        private LabelX lblTitle;
        private LabelX lblNrc;
        private PanelEx panelEx1;
        private ComboBoxEx cbAgentState;
        private ComboItem comboItem1;
        private ComboItem comboItem2;
        private ComboItem comboItem3;
        private ComboBoxEx cbPriState;
        private ComboItem comboItem4;
        private ComboItem comboItem5;
        private ComboItem comboItem6;
        private ComboItem comboItem7;
        private ComboItem comboItem8;
        private ComboItem comboItem9;
        private ComboBoxEx cbPocState;
        private ComboItem comboItem10;
        private ComboItem comboItem11;
        private ComboItem comboItem12;
        private ComboItem comboItem13;
        private ComboItem comboItem14;
        private ComboItem comboItem15;
        private ComboItem comboItem16;
        private ComboItem comboItem17;
        private ComboItem comboItem18;
        private TextBoxX tbNrc;
        private LabelX lbPriStateError;
        private LabelX lbPocStateError;
        private LabelX lbAgentStateError;
        private TextBoxX tbPoc;
        private LabelX lbPocError;
        private TextBoxX tbAgent;
        private LabelX lbAgentError;

        private DBConnect conn = new DBConnect("MyTestBench");
        private DataTable MoreInfoDt = new DataTable("MoreInfo");

        #endregion Private Collections

        #region Public Collections

        #region Public Variables

        public string Id { get; set; }
        public string Date { get; set; }
        public string Status { get; set; }

        #endregion Public Variables

        #region Public DataTables

        public DataTable _NICSInfoDT { get; set; }

        public DataTable _MoreInfoDT
        {
            get { return MoreInfoDt; }
            set { MoreInfoDt = value; }
        }

        #endregion Public DataTables

        #endregion Public Collections

        #region Public Functions

        public UtahTransactionForm()
        {
            InitializeComponent();
        }

        #endregion Public Functions

        #region Private Functions

        /// <summary>
        /// Fetches the check data for Id and appends the dialog's own columns. Run it only once per
        /// table, because adding a column name that already exists throws.
        /// </summary>
        private void LoadDataTable()
        {
            _NICSInfoDT = conn.GetNICSInfo(Id);
            _NICSInfoDT.Columns.Add("Claim_Number", typeof(string));
            _NICSInfoDT.Columns.Add("Agent_State", typeof(string));
            _NICSInfoDT.Columns.Add("Poc_State", typeof(string));
            _NICSInfoDT.Columns.Add("Pri_State", typeof(string));
            _NICSInfoDT.Columns.Add("Date", typeof(string));
            _NICSInfoDT.Columns.Add("Status", typeof(string));
            _NICSInfoDT.Columns.Add("Agent", typeof(string));
            _NICSInfoDT.Columns.Add("Poc", typeof(string));
        }

        /// <summary>
        /// Requires LoadDataTable to have run first, since it writes to the columns added there.
        /// Rows.Add() puts the row in the table at once, then each field is filled.
        /// </summary>
        private void CreateDr()
        {
            DataRow dr = _NICSInfoDT.Rows.Add();
            dr["Claim_Number"] = tbNrc.Text.Trim();
            dr["Agent_State"] = cbAgentState.Text.Trim();
            dr["Poc_State"] = cbPocState.Text.Trim();
            dr["Pri_State"] = cbPriState.Text.Trim();
            // Date must parse as a date; text that does not parse throws a FormatException, and a
            // null Date becomes DateTime.MinValue.
            dr["Date"] = Convert.ToDateTime(Date).ToString();
            dr["Status"] = Status;
            dr["Agent"] = tbAgent.Text.Trim();
            dr["Poc"] = tbPoc.Text.Trim();
        }

        /// <summary>
        /// Every field is checked, with no early exit, so all empty captions turn red together.
        /// Because each failure calls Focus, the last failing field in this order ends up focused
        /// (for example, the agent state box when both it and tbPoc are empty).
        /// </summary>
        private bool CheckRequired()
        {
            var c = true;

            if (string.IsNullOrWhiteSpace(tbPoc.Text))
            {
                lbPocError.ForeColor = Color.Red;
                tbPoc.Focus();
                c = false;
            }

            if (string.IsNullOrWhiteSpace(tbAgent.Text))
            {
                lbAgentError.ForeColor = Color.Red;
                tbAgent.Focus();
                c = false;
            }

            if (string.IsNullOrWhiteSpace(cbPriState.Text))
            {
                lbPriStateError.ForeColor = Color.Red;
                cbPriState.Focus();
                c = false;
            }

            if (string.IsNullOrWhiteSpace(cbPocState.Text))
            {
                lbPocStateError.ForeColor = Color.Red;
                cbPocState.Focus();
                c = false;
            }

            if (string.IsNullOrWhiteSpace(cbAgentState.Text))
            {
                lbAgentStateError.ForeColor = Color.Red;
                cbAgentState.Focus();
                c = false;
            }
            return c;
        }

        #endregion Private Functions

        #region Events

        /// <summary>
        /// Builds the check table before anything else, then restores the two remembered contact
        /// numbers from the XML config file.
        /// </summary>
        private void UtahTransactionForm_Load(object sender, EventArgs e)
        {
            LoadDataTable();

            // The folder is created here so that the save in btnOK_Click does not fail on a
            // missing directory.
            string configFolder = Path.GetDirectoryName(Global.UtahConfigPath);
            if (!Directory.Exists(configFolder))
            {
                Directory.CreateDirectory(configFolder);
            }

            // A missing file, unreadable XML or a list with fewer than two entries is ignored and
            // the boxes stay as they were. With only one entry, tbAgent is filled before the index
            // error and tbPoc is left unchanged.
            try
            {
                using (Stream fs = new FileStream(Global.UtahConfigPath, FileMode.Open))
                {
                    List<string> configList = new XmlSerializer(typeof(List<string>)).Deserialize(fs) as List<string>;
                    // Index 0 is the agent number and index 1 the POC number; btnOK_Click writes
                    // them in this same order.
                    tbAgent.Text = configList[0];
                    tbPoc.Text = configList[1];
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Nothing is added or saved unless all required entries are filled.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (CheckRequired())
            {
                // The row is added before the save, so it stays in the table even if writing the
                // config file fails.
                CreateDr();

                // The list order (agent, then POC) must match the indices read in
                // UtahTransactionForm_Load.
                XmlSerializer serializer = new XmlSerializer(typeof(List<string>));
                List<string> iList = new List<string>();
                iList.Add(tbAgent.Text.Trim());
                iList.Add(tbPoc.Text.Trim());
                try
                {
                    // FileMode.Create replaces the previous file entirely.
                    using (Stream fs = new FileStream(Global.UtahConfigPath, FileMode.Create))
                    {
                        serializer.Serialize(fs, iList);
                    }
                }
                catch
                {

                }
                Close();
            }
        }

        private void tbNrc_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Editing a state box clears its red caption set by CheckRequired.
        /// </summary>
        private void cbAgentState_TextChanged(object sender, EventArgs e)
        {
            lbAgentStateError.ForeColor = Color.Black;
        }

        private void cbPocState_TextChanged(object sender, EventArgs e)
        {
            lbPocStateError.ForeColor = Color.Black;
        }

        private void cbPriState_TextChanged(object sender, EventArgs e)
        {
            lbPriStateError.ForeColor = Color.Black;
        }

        /// <summary>
        /// Clears the red caption, then rewrites the text at lengths 1, 5 and 10 of the at most 14
        /// characters.
        /// </summary>
        private void tbAgent_TextChanged(object sender, EventArgs e)
        {
            lbAgentError.ForeColor = Color.Black;
            if (tbAgent.Text.Length == 1)
            {
                if (tbAgent.Text.Substring(0, 1) != "")
                {
                    tbAgent.Text = "" + tbAgent.Text.Substring(0, 1);
                }
            }
            if (tbAgent.Text.Length == 5)
            {
                if (tbAgent.Text.Substring(4, 1) != "")
                {
                    tbAgent.Text = tbAgent.Text.Substring(0, 4) + "" + tbAgent.Text.Substring(4, 1);
                }
            }
            if (tbAgent.Text.Length == 10)
            {
                if (tbAgent.Text.Substring(9, 1) != "")
                {
                    tbAgent.Text = tbAgent.Text.Substring(0, 9) + "" + tbAgent.Text.Substring(9, 1);
                }
            }
            // Setting Text moves the caret, so it is put back at the end to let typing continue in
            // order.
            tbAgent.Select(tbAgent.Text.Length, 0);
        }

        /// <summary>
        /// Same handling as tbAgent_TextChanged, applied to the POC number.
        /// </summary>
        private void tbPoc_TextChanged(object sender, EventArgs e)
        {
            lbPocError.ForeColor = Color.Black;
            if (tbPoc.Text.Length == 1)
            {
                if (tbPoc.Text.Substring(0, 1) != "")
                {
                    tbPoc.Text = "" + tbPoc.Text.Substring(0, 1);
                }
            }
            if (tbPoc.Text.Length == 5)
            {
                if (tbPoc.Text.Substring(4, 1) != "")
                {
                    tbPoc.Text = tbPoc.Text.Substring(0, 4) + "" + tbPoc.Text.Substring(4, 1);
                }
            }
            if (tbPoc.Text.Length == 10)
            {
                if (tbPoc.Text.Substring(9, 1) != "")
                {
                    tbPoc.Text = tbPoc.Text.Substring(0, 9) + "" + tbPoc.Text.Substring(9, 1);
                }
            }
            // Puts the caret back at the end after any rewrite of Text.
            tbPoc.Select(tbPoc.Text.Length, 0);
        }

        #endregion Events

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UtahTransactionForm));
            this.btnOK = new ButtonX();
            this.lblTitle = new LabelX();
            this.lblNrc = new LabelX();
            this.panelEx1 = new PanelEx();
            this.tbPoc = new TextBoxX();
            this.lbPocError = new LabelX();
            this.tbAgent = new TextBoxX();
            this.lbAgentError = new LabelX();
            this.cbAgentState = new ComboBoxEx();
            this.comboItem1 = new ComboItem();
            this.comboItem2 = new ComboItem();
            this.comboItem3 = new ComboItem();
            this.cbPriState = new ComboBoxEx();
            this.comboItem4 = new ComboItem();
            this.comboItem5 = new ComboItem();
            this.comboItem6 = new ComboItem();
            this.comboItem7 = new ComboItem();
            this.comboItem8 = new ComboItem();
            this.comboItem9 = new ComboItem();
            this.cbPocState = new ComboBoxEx();
            this.comboItem10 = new ComboItem();
            this.comboItem11 = new ComboItem();
            this.comboItem12 = new ComboItem();
            this.comboItem13 = new ComboItem();
            this.comboItem14 = new ComboItem();
            this.comboItem15 = new ComboItem();
            this.comboItem16 = new ComboItem();
            this.comboItem17 = new ComboItem();
            this.comboItem18 = new ComboItem();
            this.tbNrc = new TextBoxX();
            this.lbPriStateError = new LabelX();
            this.lbPocStateError = new LabelX();
            this.lbAgentStateError = new LabelX();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new Point(297, 204);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblTitle.Font = new Font(this.Font.FontFamily.Name, 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTitle.Location = new Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(360, 23);
            this.lblTitle.TabIndex = 13;
            this.lblTitle.Text = "";
            // 
            // lblNrc
            // 
            this.lblNrc.AutoSize = true;
            this.lblNrc.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblNrc.Location = new Point(12, 171);
            this.lblNrc.Name = "lblNrc";
            this.lblNrc.Size = new Size(130, 20);
            this.lblNrc.TabIndex = 12;
            this.lblNrc.Text = "";
            this.lblNrc.TextAlignment = StringAlignment.Far;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.tbPoc);
            this.panelEx1.Controls.Add(this.lbPocError);
            this.panelEx1.Controls.Add(this.tbAgent);
            this.panelEx1.Controls.Add(this.lbAgentError);
            this.panelEx1.Controls.Add(this.cbAgentState);
            this.panelEx1.Controls.Add(this.cbPriState);
            this.panelEx1.Controls.Add(this.cbPocState);
            this.panelEx1.Controls.Add(this.tbNrc);
            this.panelEx1.Controls.Add(this.lbPriStateError);
            this.panelEx1.Controls.Add(this.lbPocStateError);
            this.panelEx1.Controls.Add(this.lbAgentStateError);
            this.panelEx1.Controls.Add(this.btnOK);
            this.panelEx1.Controls.Add(this.lblNrc);
            this.panelEx1.Controls.Add(this.lblTitle);
            this.panelEx1.DisabledBackColor = Color.Empty;
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(384, 239);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // tbPoc
            // 
            this.tbPoc.Border.Class = "TextBoxBorder";
            this.tbPoc.Border.CornerType = eCornerType.Square;
            this.tbPoc.ButtonCustom.Tooltip = "";
            this.tbPoc.ButtonCustom2.Tooltip = "";
            this.tbPoc.Location = new Point(148, 67);
            this.tbPoc.MaxLength = 14;
            this.tbPoc.Name = "tbPoc";
            this.tbPoc.Size = new Size(224, 20);
            this.tbPoc.TabIndex = 1;
            this.tbPoc.TextChanged += new EventHandler(this.tbPoc_TextChanged);
            // 
            // lbPocError
            // 
            this.lbPocError.AutoSize = true;
            this.lbPocError.BackgroundStyle.CornerType = eCornerType.Square;
            this.lbPocError.Location = new Point(12, 67);
            this.lbPocError.Name = "lbPocError";
            this.lbPocError.Size = new Size(130, 20);
            this.lbPocError.TabIndex = 8;
            this.lbPocError.Text = "";
            this.lbPocError.TextAlignment = StringAlignment.Far;
            // 
            // tbAgent
            // 
            this.tbAgent.Border.Class = "TextBoxBorder";
            this.tbAgent.Border.CornerType = eCornerType.Square;
            this.tbAgent.ButtonCustom.Tooltip = "";
            this.tbAgent.ButtonCustom2.Tooltip = "";
            this.tbAgent.Location = new Point(148, 41);
            this.tbAgent.MaxLength = 14;
            this.tbAgent.Name = "tbAgent";
            this.tbAgent.Size = new Size(224, 20);
            this.tbAgent.TabIndex = 0;
            this.tbAgent.TextChanged += new EventHandler(this.tbAgent_TextChanged);
            // 
            // lbAgentError
            // 
            this.lbAgentError.AutoSize = true;
            this.lbAgentError.BackgroundStyle.CornerType = eCornerType.Square;
            this.lbAgentError.Location = new Point(12, 41);
            this.lbAgentError.Name = "lbAgentError";
            this.lbAgentError.Size = new Size(130, 20);
            this.lbAgentError.TabIndex = 7;
            this.lbAgentError.Text = "";
            this.lbAgentError.TextAlignment = StringAlignment.Far;
            // 
            // cbAgentState
            // 
            this.cbAgentState.DisplayMember = "Text";
            this.cbAgentState.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbAgentState.FormattingEnabled = true;
            this.cbAgentState.ItemHeight = 14;
            this.cbAgentState.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3});
            this.cbAgentState.Location = new Point(148, 93);
            this.cbAgentState.Name = "cbAgentState";
            this.cbAgentState.Size = new Size(224, 20);
            this.cbAgentState.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cbAgentState.TabIndex = 2;
            this.cbAgentState.TextChanged += new EventHandler(this.cbAgentState_TextChanged);
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "";
            // 
            // cbPriState
            // 
            this.cbPriState.DisplayMember = "Text";
            this.cbPriState.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbPriState.FormattingEnabled = true;
            this.cbPriState.ItemHeight = 14;
            this.cbPriState.Items.AddRange(new object[] {
            this.comboItem4,
            this.comboItem5,
            this.comboItem6,
            this.comboItem7,
            this.comboItem8,
            this.comboItem9});
            this.cbPriState.Location = new Point(148, 119);
            this.cbPriState.Name = "cbPriState";
            this.cbPriState.Size = new Size(224, 20);
            this.cbPriState.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cbPriState.TabIndex = 3;
            this.cbPriState.TextChanged += new EventHandler(this.cbPriState_TextChanged);
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "";
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "";
            // 
            // comboItem8
            // 
            this.comboItem8.Text = "";
            // 
            // comboItem9
            // 
            this.comboItem9.Text = "";
            // 
            // cbPocState
            // 
            this.cbPocState.DisplayMember = "Text";
            this.cbPocState.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbPocState.FormattingEnabled = true;
            this.cbPocState.ItemHeight = 14;
            this.cbPocState.Items.AddRange(new object[] {
            this.comboItem10,
            this.comboItem11,
            this.comboItem12,
            this.comboItem13,
            this.comboItem14,
            this.comboItem15,
            this.comboItem16,
            this.comboItem17,
            this.comboItem18});
            this.cbPocState.Location = new Point(148, 145);
            this.cbPocState.Name = "cbPocState";
            this.cbPocState.Size = new Size(224, 20);
            this.cbPocState.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cbPocState.TabIndex = 4;
            this.cbPocState.TextChanged += new EventHandler(this.cbPocState_TextChanged);
            // 
            // comboItem10
            // 
            this.comboItem10.Text = "";
            // 
            // comboItem11
            // 
            this.comboItem11.Text = "";
            // 
            // comboItem12
            // 
            this.comboItem12.Text = "";
            // 
            // comboItem13
            // 
            this.comboItem13.Text = "";
            // 
            // comboItem14
            // 
            this.comboItem14.Text = "";
            // 
            // comboItem15
            // 
            this.comboItem15.Text = "";
            // 
            // comboItem16
            // 
            this.comboItem16.Text = "";
            // 
            // comboItem17
            // 
            this.comboItem17.Text = "";
            // 
            // comboItem18
            // 
            this.comboItem18.Text = "";
            // 
            // tbNrc
            // 
            this.tbNrc.Border.Class = "TextBoxBorder";
            this.tbNrc.Border.CornerType = eCornerType.Square;
            this.tbNrc.ButtonCustom.Tooltip = "";
            this.tbNrc.ButtonCustom2.Tooltip = "";
            this.tbNrc.Location = new Point(148, 171);
            this.tbNrc.Name = "tbNrc";
            this.tbNrc.Size = new Size(224, 20);
            this.tbNrc.TabIndex = 5;
            this.tbNrc.TextChanged += new EventHandler(this.tbNrc_TextChanged);
            // 
            // lbPriStateError
            // 
            this.lbPriStateError.AutoSize = true;
            this.lbPriStateError.BackgroundStyle.CornerType = eCornerType.Square;
            this.lbPriStateError.Location = new Point(12, 119);
            this.lbPriStateError.Name = "lbPriStateError";
            this.lbPriStateError.Size = new Size(130, 20);
            this.lbPriStateError.TabIndex = 10;
            this.lbPriStateError.Text = "";
            this.lbPriStateError.TextAlignment = StringAlignment.Far;
            // 
            // lbPocStateError
            // 
            this.lbPocStateError.AutoSize = true;
            this.lbPocStateError.BackgroundStyle.CornerType = eCornerType.Square;
            this.lbPocStateError.Location = new Point(12, 145);
            this.lbPocStateError.Name = "lbPocStateError";
            this.lbPocStateError.Size = new Size(130, 20);
            this.lbPocStateError.TabIndex = 11;
            this.lbPocStateError.Text = "";
            this.lbPocStateError.TextAlignment = StringAlignment.Far;
            // 
            // lbAgentStateError
            // 
            this.lbAgentStateError.AutoSize = true;
            this.lbAgentStateError.BackgroundStyle.CornerType = eCornerType.Square;
            this.lbAgentStateError.Location = new Point(12, 93);
            this.lbAgentStateError.Name = "lbAgentStateError";
            this.lbAgentStateError.Size = new Size(130, 20);
            this.lbAgentStateError.TabIndex = 9;
            this.lbAgentStateError.Text = "";
            this.lbAgentStateError.TextAlignment = StringAlignment.Far;
            // 
            // UtahTransactionForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 239);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "UtahTransactionForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new EventHandler(this.UtahTransactionForm_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
