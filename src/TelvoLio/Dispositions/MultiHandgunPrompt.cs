using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// Dialog that lists the given addresses in a grid and hands that list back through the public
    /// addresses field once Submit closes it.
    /// </summary>
    public class MultiHandgunPrompt : OfficeForm
    {
        private IContainer components;
        private string mode;
        private DataGridViewX MultipleHandRegisterIssuedFromFflView;
        private PanelEx submitPanel;
        private LabelX submitButton;
        /// <summary>
        /// Public so the caller can read the list after the dialog closes, because submitData
        /// reassigns it from the grid's DataSource.
        /// </summary>
        public List<Multiple_Address_Model> addresses;
        private ButtonX button1;
        private DataGridViewTextBoxColumn base_model_name;
        private DataGridViewTextBoxColumn attached_permit;
        private DataGridViewTextBoxColumn attached_ffl;
        private DataGridViewCheckBoxXColumn actualColumn;
   
        /// <summary>
        /// The grid is not bound here but at Load, so the caller can still replace addresses or
        /// Mode before showing the form.
        /// </summary>
        public MultiHandgunPrompt(List<Multiple_Address_Model> Addresses, string Mode)
        {
            addresses = Addresses;
            mode = Mode;
            InitializeComponent();
        }
        /// <summary>
        /// Only the Load handler reads it, so a change after the form is shown does not update the
        /// title or the label.
        /// </summary>
        public string Mode { get { return mode; } set { mode = value; } }

        /// <summary>
        /// Runs on Load, so a Mode set before showing still reaches the title and the label.
        /// </summary>
        private void preloadMultipleHandGridValues(object sender, EventArgs e)
        {
            submitButton.Text = "" + Mode + "";
            Text = "" + Mode + "";
            MultipleHandRegisterIssuedFromFflView.DataSource = addresses;
            // With two rows or fewer the designer size stays, and addresses must be non-null by
            // this point.
            if ((addresses).Count > 2)
            {
                // Each row past the second adds 100 pixels to the designer height, so four rows
                // add 100 × 2 = 200.
                int height = Height + (100 * ((addresses).Count - 2));
                Size = new Size(900, height);
            }
        }

        private void submitData(object sender, EventArgs e)
        {
            // This is the list bound at Load, so callers read addresses after Close.
            addresses = (List<Multiple_Address_Model>)(MultipleHandRegisterIssuedFromFflView.DataSource);
            // addresses is set before Close, so closing handlers already see the grid's list.
            Close();
        }
        /// <summary>
        /// components is never assigned in this class, so the null check skips it and only the base
        /// disposal runs.
        /// </summary>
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
        /// <summary>
        /// This method wires the Load and Click handlers, and the Load handler grows the 898×325
        /// client size set here.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(MultiHandgunPrompt));
            MultipleHandRegisterIssuedFromFflView = new DataGridViewX();
            submitPanel = new PanelEx();
            button1 = new ButtonX();
            submitButton = new LabelX();
            base_model_name = new DataGridViewTextBoxColumn();
            attached_permit = new DataGridViewTextBoxColumn();
            attached_ffl = new DataGridViewTextBoxColumn();
            actualColumn = new DataGridViewCheckBoxXColumn();
            ((System.ComponentModel.ISupportInitialize)MultipleHandRegisterIssuedFromFflView).BeginInit();
            submitPanel.SuspendLayout();
            SuspendLayout();
            // 
            // MultipleHandRegisterIssuedFromFflView
            // 
            MultipleHandRegisterIssuedFromFflView.AllowUserToAddRows = false;
            MultipleHandRegisterIssuedFromFflView.AllowUserToDeleteRows = false;
            MultipleHandRegisterIssuedFromFflView.AllowUserToOrderColumns = true;
            MultipleHandRegisterIssuedFromFflView.AllowUserToResizeColumns = false;
            MultipleHandRegisterIssuedFromFflView.AllowUserToResizeRows = false;
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            dataGridViewCellStyle2.BackColor = Color.FromArgb(240, 240, 240);
            MultipleHandRegisterIssuedFromFflView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            MultipleHandRegisterIssuedFromFflView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            MultipleHandRegisterIssuedFromFflView.BackgroundColor = Color.White;
            MultipleHandRegisterIssuedFromFflView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            MultipleHandRegisterIssuedFromFflView.Columns.AddRange(new DataGridViewColumn[] { base_model_name, attached_permit, attached_ffl, actualColumn });
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 136);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            MultipleHandRegisterIssuedFromFflView.DefaultCellStyle = dataGridViewCellStyle1;
            MultipleHandRegisterIssuedFromFflView.GridColor = Color.FromArgb(208, 215, 229);
            MultipleHandRegisterIssuedFromFflView.HighlightSelectedColumnHeaders = false;
            MultipleHandRegisterIssuedFromFflView.Location = new Point(3, 69);
            MultipleHandRegisterIssuedFromFflView.Name = "MultipleHandRegisterIssuedFromFflView";
            MultipleHandRegisterIssuedFromFflView.RowHeadersVisible = false;
            MultipleHandRegisterIssuedFromFflView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultipleHandRegisterIssuedFromFflView.Size = new Size(887, 196);
            MultipleHandRegisterIssuedFromFflView.TabIndex = 3;
            MultipleHandRegisterIssuedFromFflView.UseCustomBackgroundColor = true;
            // 
            // submitPanel
            // 
            submitPanel.CanvasColor = SystemColors.Control;
            submitPanel.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            submitPanel.Controls.Add(button1);
            submitPanel.Controls.Add(submitButton);
            submitPanel.Controls.Add(MultipleHandRegisterIssuedFromFflView);
            submitPanel.DisabledBackColor = Color.Empty;
            submitPanel.Dock = DockStyle.Fill;
            submitPanel.Location = new Point(3, 61);
            submitPanel.Name = "submitPanel";
            submitPanel.Size = new Size(893, 267);
            submitPanel.Style.Alignment = StringAlignment.Center;
            submitPanel.Style.BackColor1.ColorSchemePart = eColorSchemePart.BarBackground;
            submitPanel.Style.BackColor2.ColorSchemePart = eColorSchemePart.BarBackground2;
            submitPanel.Style.Border = eBorderType.SingleLine;
            submitPanel.Style.BorderColor.ColorSchemePart = eColorSchemePart.BarDockedBorder;
            submitPanel.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            submitPanel.Style.GradientAngle = 90;
            submitPanel.TabIndex = 4;
            // 
            // button1
            // 
            button1.AccessibleRole = AccessibleRole.PushButton;
            button1.ColorTable = eButtonColor.Flat;
            button1.Dock = DockStyle.Bottom;
            button1.Location = new Point(174, 274);
            button1.Name = "button1";
            button1.Size = new Size(244, 37);
            button1.Style = eDotNetBarStyle.Office2007;
            button1.TabIndex = 2;
            button1.Click += submitData;
            button1.Text = "Submit";
            // 
            // submitButton
            // 
            submitButton.BackgroundStyle.CornerType = eCornerType.Square;
            submitButton.BackgroundStyle.TextShadowColorSchemePart = eColorSchemePart.PanelBackground;
            submitButton.BackgroundStyle.TextShadowOffset = new Point(1, 1);
            submitButton.Dock = DockStyle.Top;
            submitButton.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            submitButton.Location = new Point(1, 17);
            submitButton.Name = "submitButton";
            submitButton.Size = new Size(888, 45);
            submitButton.TabIndex = 1;
            submitButton.Text = "";
            submitButton.TextAlignment = StringAlignment.Center;
            // 
            // base_model_name
            // 
            base_model_name.DataPropertyName = "";
            base_model_name.HeaderText = "base_model_name";
            base_model_name.Name = "base_model_name";
            base_model_name.ReadOnly = true;
            base_model_name.Width = 250;
            // 
            // attached_permit
            // 
            attached_permit.DataPropertyName = "attached_permit";
            attached_permit.HeaderText = "";
            attached_permit.Name = "attached_permit";
            attached_permit.ReadOnly = true;
            attached_permit.Width = 250;
            // 
            // attached_ffl
            // 
            attached_ffl.DataPropertyName = "attached_ffl";
            attached_ffl.HeaderText = "";
            attached_ffl.Name = "attached_ffl";
            attached_ffl.ReadOnly = true;
            attached_ffl.Width = 250;
            // 
            // actualColumn
            // 
            actualColumn.Checked = true;
            actualColumn.CheckState = CheckState.Indeterminate;
            actualColumn.CheckValue = "";
            actualColumn.CheckValueChecked = "";
            actualColumn.CheckValueUnchecked = "";
            actualColumn.DataPropertyName = "";
            actualColumn.HeaderText = "";
            actualColumn.Name = "actualColumn";
            actualColumn.Width = 130;
            // 
            // MultiHandgunPrompt
            // 
            ClientSize = new Size(898, 325);
            Controls.Add(submitPanel);
            DoubleBuffered = true;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "MultiHandgunPrompt";
            StartPosition = FormStartPosition.CenterParent;
            Text = "";
            Load += preloadMultipleHandGridValues;
            ((System.ComponentModel.ISupportInitialize)MultipleHandRegisterIssuedFromFflView).EndInit();
            submitPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
