/*
 * Shows one customer row as read-only text boxes beside a customer combo box, and saves the pick
 * to a cross-reference store through DBConnect. A committed pick inserts a new link when
 * qbCustomer_Id is empty, or updates the link at xrefid otherwise. It then records in refreshGrid
 * whether anything was written and hides the control. Both qbCustomer_Id and xrefid are public and
 * read by the handler, so they must be set before a pick is committed. CleanUserControl blanks the
 * row for reuse.
 */
namespace TelvoLio.QBMappings {
  using System;
  using System.Windows.Forms;
  using DevComponents.DotNetBar.Controls;
  using Core;
  using TelvoLio.QBControls;

  public class QBCustomerUC :UserControl {

    //variables
    DBConnect DBConnect = new DBConnect(Core.Properties.Resources.QBMappingDB3);
    /// <summary>
    /// Set on every committed pick. CleanUserControl does not reset it.
    /// </summary>
    public bool refreshGrid = false;
    public string qbCustomer_Id = string.Empty;
    public int xrefid;

    public QBCustomerUC() {
      InitializeComponent();
    }

    void qbComboBoxCustomer_SelectionChangeCommitted(object sender, EventArgs e) {

      // An empty qbCustomer_Id takes the InsertQBCustomerxRef path and a non-empty one takes
      // UpdateQBCustomerxRef; keep this mapping if either branch changes.
      if(qbCustomer_Id == string.Empty) {
        // An empty combo text writes nothing and leaves refreshGrid false, so the list is not
        // reloaded.
        if(!(qbComboBoxCustomer.Text == string.Empty)) {
          new DBConnect().InsertQBCustomerxRef(
            qbComboBoxCustomer.Text,
            Convert.ToString(qbComboBoxCustomer.SelectedValue),
            textBoxTelvoLioCustomer.Text);
          refreshGrid = true;
        } else { refreshGrid = false; }
      } else {
        // The update takes the selected value before the text, the reverse of the insert's order.
        new DBConnect().UpdateQBCustomerxRef(xrefid, Convert.ToString(qbComboBoxCustomer.SelectedValue), qbComboBoxCustomer.Text);
        refreshGrid = true;
      }
      // The control hides itself after every committed pick, whether or not anything was written.
      Hide();
    }

    public void CleanUserControl() {
      // Lookup is off while the fields are cleared and back on at the end, so the clearing itself
      // does not trigger a lookup.
      qbComboBoxCustomer.EnableLookup = false;

      // Only children of the table panel are blanked, which covers all five text boxes and the
      // combo.
      foreach(Control control in tableLayoutPanel.Controls)
        control.Text = string.Empty;

      qbComboBoxCustomer.Text = string.Empty;
      qbComboBoxCustomer.SelectedIndex = -1;
      // Zero resets the link id before the control is reused.
      xrefid = 0;
      // The combo ends disabled, as the designer creates it, so it must be re-enabled before
      // another pick can be made.
      qbComboBoxCustomer.Enabled = false;
      qbComboBoxCustomer.EnableLookup = true;
    }

    #region Windows Form Designer generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if(disposing) {
        if(components != null) components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The six column percentages (20+20+15+10+10+25) sum to 100 across a single full-height row.
    /// </summary>
    void InitializeComponent() {
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.textBoxZip = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.textBoxState = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.textBoxCity = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.textBoxStreetAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.textBoxTelvoLioCustomer = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.qbComboBoxCustomer = new TelvoLio.QBControls.QBComboBox();
      this.tableLayoutPanel.SuspendLayout();
      this.SuspendLayout();

      //tableLayoutPanel
      this.tableLayoutPanel.ColumnCount = 6;
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
      this.tableLayoutPanel.Controls.Add(this.textBoxZip, 4, 0);
      this.tableLayoutPanel.Controls.Add(this.textBoxState, 3, 0);
      this.tableLayoutPanel.Controls.Add(this.textBoxCity, 2, 0);
      this.tableLayoutPanel.Controls.Add(this.textBoxStreetAddress, 1, 0);
      this.tableLayoutPanel.Controls.Add(this.textBoxTelvoLioCustomer, 0, 0);
      this.tableLayoutPanel.Controls.Add(this.qbComboBoxCustomer, 5, 0);
      this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddRows;
      this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      this.tableLayoutPanel.RowCount = 1;
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel.Size = new System.Drawing.Size(1000, 28);
      this.tableLayoutPanel.TabIndex = 0;

      //textBoxZip
      //
      this.textBoxZip.BackColor = System.Drawing.Color.White;
      this.textBoxZip.Border.Class = "TextBoxBorder";
      this.textBoxZip.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangle;
      this.textBoxZip.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBoxZip.Location = new System.Drawing.Point(654, 3);
      this.textBoxZip.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.textBoxZip.Name = "textBoxZip";
      this.textBoxZip.PreventEnterBeep = true;
      this.textBoxZip.ReadOnly = true;
      this.textBoxZip.Size = new System.Drawing.Size(92, 22);
      this.textBoxZip.TabIndex = 4;

      //textBoxState
      //
      this.textBoxState.BackColor = System.Drawing.Color.White;
      this.textBoxState.Border.Class = "TextBoxBorder";
      this.textBoxState.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangle;
      this.textBoxState.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBoxState.Location = new System.Drawing.Point(554, 3);
      this.textBoxState.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.textBoxState.Name = "textBoxState";
      this.textBoxState.PreventEnterBeep = true;
      this.textBoxState.ReadOnly = true;
      this.textBoxState.Size = new System.Drawing.Size(92, 22);
      this.textBoxState.TabIndex = 3;

      //textBoxCity
      //
      this.textBoxCity.BackColor = System.Drawing.Color.White;
      this.textBoxCity.Border.Class = "TextBoxBorder";
      this.textBoxCity.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangle;
      this.textBoxCity.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBoxCity.Location = new System.Drawing.Point(404, 3);
      this.textBoxCity.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.textBoxCity.Name = "textBoxCity";
      this.textBoxCity.PreventEnterBeep = true;
      this.textBoxCity.ReadOnly = true;
      this.textBoxCity.Size = new System.Drawing.Size(142, 22);
      this.textBoxCity.TabIndex = 2;

      //textBoxStreetAddress
      //
      this.textBoxStreetAddress.BackColor = System.Drawing.Color.White;
      this.textBoxStreetAddress.Border.Class = "TextBoxBorder";
      this.textBoxStreetAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangle;
      this.textBoxStreetAddress.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBoxStreetAddress.Location = new System.Drawing.Point(204, 3);
      this.textBoxStreetAddress.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.textBoxStreetAddress.Name = "textBoxStreetAddress";
      this.textBoxStreetAddress.PreventEnterBeep = true;
      this.textBoxStreetAddress.ReadOnly = true;
      this.textBoxStreetAddress.Size = new System.Drawing.Size(192, 22);
      this.textBoxStreetAddress.TabIndex = 1;

      //textBoxTelvoLioCustomer
      //
      this.textBoxTelvoLioCustomer.BackColor = System.Drawing.Color.White;
      this.textBoxTelvoLioCustomer.Border.Class = "TextBoxBorder";
      this.textBoxTelvoLioCustomer.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangle;
      this.textBoxTelvoLioCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBoxTelvoLioCustomer.Location = new System.Drawing.Point(4, 3);
      this.textBoxTelvoLioCustomer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.textBoxTelvoLioCustomer.Name = "textBoxTelvoLioCustomer";
      this.textBoxTelvoLioCustomer.PreventEnterBeep = true;
      this.textBoxTelvoLioCustomer.ReadOnly = true;
      this.textBoxTelvoLioCustomer.Size = new System.Drawing.Size(192, 22);
      this.textBoxTelvoLioCustomer.TabIndex = 0;

      //qbComboBoxCustomer
      //
      this.qbComboBoxCustomer.ComboType = QBControls.ComboTypeQBEnum.Customer;
      this.qbComboBoxCustomer.DisplayMember = "Text";
      this.qbComboBoxCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.qbComboBoxCustomer.DrawMode = DrawMode.OwnerDrawFixed;
      this.qbComboBoxCustomer.Enabled = false;
      this.qbComboBoxCustomer.FormattingEnabled = true;
      this.qbComboBoxCustomer.ItemHeight = 16;
      this.qbComboBoxCustomer.Location = new System.Drawing.Point(754, 3);
      this.qbComboBoxCustomer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.qbComboBoxCustomer.Name = "qbComboBoxCustomer";
      this.qbComboBoxCustomer.Text = "";
      this.qbComboBoxCustomer.Size = new System.Drawing.Size(242, 22);
      this.qbComboBoxCustomer.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.qbComboBoxCustomer.TabIndex = 10;
      this.qbComboBoxCustomer.SelectionChangeCommitted += new EventHandler(qbComboBoxCustomer_SelectionChangeCommitted);
      
      // 
      // QBCustomerUC
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanel);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "QBCustomerUC";
      this.Size = new System.Drawing.Size(1000, 28);
      this.tableLayoutPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    //designer variables
    System.ComponentModel.IContainer components = null;
    TableLayoutPanel tableLayoutPanel;
    public QBComboBox qbComboBoxCustomer;
    public TextBoxX textBoxTelvoLioCustomer;
    public TextBoxX textBoxZip;
    public TextBoxX textBoxState;
    public TextBoxX textBoxCity;
    public TextBoxX textBoxStreetAddress;
  }
}
