/*
 * Shows a fixed dialog where the user views and edits the Value column of up to five rows in a
 * DataTable passed in by the caller. The constructor keeps the table. The Load handler labels one
 * text box per row with that row's UsrColName, fills it with the row's Value, removes the unused
 * boxes and sizes the form. The OK handler writes each remaining box back into the row its name
 * points to. Edits go straight into the caller's table, whose changes are then accepted before the
 * dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using DevComponents.DotNetBar;
using TelvoLio.Controls;

namespace TelvoLio.QBItem
{
    public class ItemCustomFields : OfficeForm
    {
        /// <summary>
        /// Shared by Load and the OK handler. Rows are addressed by position, so row i pairs with
        /// LblCustomField i and CustomField i, and the table needs UsrColName and Value columns.
        /// </summary>
        private DataTable _customItems;
        private IContainer components;
        private LabelX LblCustomField4;
        private LabelX LblCustomField3;
        private LabelX LblCustomField2;
        private LabelX LblCustomField1;
        private LabelX LblCustomField0;
        private TelvoLio.Controls.TextBoxBase CustomField0;
        private TelvoLio.Controls.TextBoxBase CustomField1;
        private TelvoLio.Controls.TextBoxBase CustomField2;
        private TelvoLio.Controls.TextBoxBase CustomField3;
        private TelvoLio.Controls.TextBoxBase CustomField4;
        private ButtonX btnOK;
        private LabelX lblHeader;
        private PanelEx panelEx1;

        public ItemCustomFields(DataTable customItems)
        {
            _customItems = customItems;
            InitializeComponent();
        }

        private void ItemCustomFields_Load(object sender, EventArgs e)
        {
            var rowsCount = _customItems.Rows.Cast<DataRow>().Count();
            // Switching on count minus one picks how many boxes to fill: one row gives case 0,
            // five rows give case 4. A table with no rows or more than five matches no case, so
            // nothing is filled, no box is removed and the designer size stays.
            switch (rowsCount - 1)
            {
                case 0:
                    // Height grows by 35 for each extra row (130, 165, 200, 235, 270), the same
                    // spacing the designer uses between field rows starting at y 40.
                    Size = new Size(360, 130);
                    LblCustomField0.Text = _customItems.Rows.Cast<DataRow>().ElementAt(0)["UsrColName"].ToString();
                    CustomField0.Text = _customItems.Rows.Cast<DataRow>().ElementAt(0)["Value"].ToString();
                    // Removing the unused boxes matters for the OK handler, which maps every box
                    // left in the panel to a row. With one row, a leftover CustomField1 would send
                    // it to ElementAt(1), past the end of the rows. The matching labels stay in
                    // the panel.
                    panelEx1.Controls.Remove(CustomField1);
                    panelEx1.Controls.Remove(CustomField2);
                    panelEx1.Controls.Remove(CustomField3);
                    panelEx1.Controls.Remove(CustomField4);
                    break;
                case 1:
                    Size = new Size(360, 165);
                    LblCustomField0.Text = _customItems.Rows.Cast<DataRow>().ElementAt(0)["UsrColName"].ToString();
                    CustomField0.Text = _customItems.Rows.Cast<DataRow>().ElementAt(0)["Value"].ToString();
                    LblCustomField1.Text = _customItems.Rows.Cast<DataRow>().ElementAt(1)["UsrColName"].ToString();
                    CustomField1.Text = _customItems.Rows.Cast<DataRow>().ElementAt(1)["Value"].ToString();
                    panelEx1.Controls.Remove(CustomField2);
                    panelEx1.Controls.Remove(CustomField3);
                    panelEx1.Controls.Remove(CustomField4);
                    break;
                case 2:
                    Size = new Size(360, 200);
                    LblCustomField0.Text = _customItems.Rows.Cast<DataRow>().ElementAt(0)["UsrColName"].ToString();
                    CustomField0.Text = _customItems.Rows.Cast<DataRow>().ElementAt(0)["Value"].ToString();
                    LblCustomField1.Text = _customItems.Rows.Cast<DataRow>().ElementAt(1)["UsrColName"].ToString();
                    CustomField1.Text = _customItems.Rows.Cast<DataRow>().ElementAt(1)["Value"].ToString();
                    LblCustomField2.Text = _customItems.Rows.Cast<DataRow>().ElementAt(2)["UsrColName"].ToString();
                    CustomField2.Text = _customItems.Rows.Cast<DataRow>().ElementAt(2)["Value"].ToString();
                    panelEx1.Controls.Remove(CustomField3);
                    panelEx1.Controls.Remove(CustomField4);
                    break;
                case 3:
                    Size = new Size(360, 235);
                    LblCustomField0.Text = _customItems.Rows.Cast<DataRow>().ElementAt(0)["UsrColName"].ToString();
                    CustomField0.Text = _customItems.Rows.Cast<DataRow>().ElementAt(0)["Value"].ToString();
                    LblCustomField1.Text = _customItems.Rows.Cast<DataRow>().ElementAt(1)["UsrColName"].ToString();
                    CustomField1.Text = _customItems.Rows.Cast<DataRow>().ElementAt(1)["Value"].ToString();
                    LblCustomField2.Text = _customItems.Rows.Cast<DataRow>().ElementAt(2)["UsrColName"].ToString();
                    CustomField2.Text = _customItems.Rows.Cast<DataRow>().ElementAt(2)["Value"].ToString();
                    LblCustomField3.Text = _customItems.Rows.Cast<DataRow>().ElementAt(3)["UsrColName"].ToString();
                    CustomField3.Text = _customItems.Rows.Cast<DataRow>().ElementAt(3)["Value"].ToString();
                    panelEx1.Controls.Remove(CustomField4);
                    break;
                case 4:
                    Size = new Size(360, 270);
                    LblCustomField0.Text = _customItems.Rows.Cast<DataRow>().ElementAt(0)["UsrColName"].ToString();
                    CustomField0.Text = _customItems.Rows.Cast<DataRow>().ElementAt(0)["Value"].ToString();
                    LblCustomField1.Text = _customItems.Rows.Cast<DataRow>().ElementAt(1)["UsrColName"].ToString();
                    CustomField1.Text = _customItems.Rows.Cast<DataRow>().ElementAt(1)["Value"].ToString();
                    LblCustomField2.Text = _customItems.Rows.Cast<DataRow>().ElementAt(2)["UsrColName"].ToString();
                    CustomField2.Text = _customItems.Rows.Cast<DataRow>().ElementAt(2)["Value"].ToString();
                    LblCustomField3.Text = _customItems.Rows.Cast<DataRow>().ElementAt(3)["UsrColName"].ToString();
                    CustomField3.Text = _customItems.Rows.Cast<DataRow>().ElementAt(3)["Value"].ToString();
                    LblCustomField4.Text = _customItems.Rows.Cast<DataRow>().ElementAt(4)["UsrColName"].ToString();
                    CustomField4.Text = _customItems.Rows.Cast<DataRow>().ElementAt(4)["Value"].ToString();
                    break;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only boxes still inside panelEx1 are visited, and only those that are
            // System.Windows.Forms.TextBoxBase instances pass the OfType filter.
            foreach (var item in panelEx1.Controls.OfType<System.Windows.Forms.TextBoxBase>())
            {
                // The row index is the last character of the control name, so CustomField3 maps to
                // row 3. This works only for single-digit suffixes, and a name not ending in a
                // digit makes int.Parse throw.
                var index = int.Parse(item.Name.Substring(Math.Max(0, item.Name.Length - 1)));
                // A null or empty box text is stored as an empty string, so this handler never
                // writes null into Value.
                _customItems.Rows.Cast<DataRow>().ElementAt(index).SetField("Value",
                    !string.IsNullOrEmpty(item.Text) ? item.Text : string.Empty);
            }

            // AcceptChanges resets the rows to Unchanged. The caller can read the new values, but
            // RowState will not show them as Modified.
            _customItems.AcceptChanges();
            Close();
        }

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, not from the finalizer
        /// path; base disposal follows in both cases.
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
        /// Each label sits at x 12 and its box at x 118, on rows 35 px apart from y 40, with tab
        /// order going label then box. The designer wires the OK button to btnOK_Click and the
        /// form's Load to ItemCustomFields_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.LblCustomField4 = new DevComponents.DotNetBar.LabelX();
            this.LblCustomField3 = new DevComponents.DotNetBar.LabelX();
            this.LblCustomField2 = new DevComponents.DotNetBar.LabelX();
            this.LblCustomField1 = new DevComponents.DotNetBar.LabelX();
            this.LblCustomField0 = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.lblHeader = new DevComponents.DotNetBar.LabelX();
            this.CustomField4 = new TelvoLio.Controls.TextBoxBase();
            this.CustomField3 = new TelvoLio.Controls.TextBoxBase();
            this.CustomField2 = new TelvoLio.Controls.TextBoxBase();
            this.CustomField1 = new TelvoLio.Controls.TextBoxBase();
            this.CustomField0 = new TelvoLio.Controls.TextBoxBase();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblCustomField4
            // 
            this.LblCustomField4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LblCustomField4.Location = new System.Drawing.Point(12, 180);
            this.LblCustomField4.Name = "LblCustomField4";
            this.LblCustomField4.Size = new System.Drawing.Size(100, 23);
            this.LblCustomField4.TabIndex = 10;
            this.LblCustomField4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // LblCustomField3
            // 
            this.LblCustomField3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LblCustomField3.Location = new System.Drawing.Point(12, 145);
            this.LblCustomField3.Name = "LblCustomField3";
            this.LblCustomField3.Size = new System.Drawing.Size(100, 23);
            this.LblCustomField3.TabIndex = 8;
            this.LblCustomField3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // LblCustomField2
            // 
            this.LblCustomField2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LblCustomField2.Location = new System.Drawing.Point(12, 110);
            this.LblCustomField2.Name = "LblCustomField2";
            this.LblCustomField2.Size = new System.Drawing.Size(100, 23);
            this.LblCustomField2.TabIndex = 6;
            this.LblCustomField2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // LblCustomField1
            // 
            this.LblCustomField1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LblCustomField1.Location = new System.Drawing.Point(12, 75);
            this.LblCustomField1.Name = "LblCustomField1";
            this.LblCustomField1.Size = new System.Drawing.Size(100, 23);
            this.LblCustomField1.TabIndex = 4;
            this.LblCustomField1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // LblCustomField0
            // 
            this.LblCustomField0.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LblCustomField0.Location = new System.Drawing.Point(12, 40);
            this.LblCustomField0.Name = "LblCustomField0";
            this.LblCustomField0.Size = new System.Drawing.Size(100, 23);
            this.LblCustomField0.TabIndex = 2;
            this.LblCustomField0.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(253, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHeader.Location = new System.Drawing.Point(12, 10);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(170, 17);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Custom field values";
            // 
            // CustomField4
            // 
            this.CustomField4.Border.Class = "TextBoxBorder";
            this.CustomField4.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CustomField4.FocusHighlightEnabled = true;
            this.CustomField4.Location = new System.Drawing.Point(118, 180);
            this.CustomField4.Name = "CustomField4";
            this.CustomField4.PreventEnterBeep = true;
            this.CustomField4.Size = new System.Drawing.Size(210, 22);
            this.CustomField4.TabIndex = 11;
            this.CustomField4.WatermarkText = "Enter value";
            this.CustomField4.MarkText = TelvoLio.Controls.MarkTextEnum.None;
            // 
            // CustomField3
            // 
            this.CustomField3.Border.Class = "TextBoxBorder";
            this.CustomField3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CustomField3.FocusHighlightEnabled = true;
            this.CustomField3.Location = new System.Drawing.Point(118, 145);
            this.CustomField3.Name = "CustomField3";
            this.CustomField3.PreventEnterBeep = true;
            this.CustomField3.Size = new System.Drawing.Size(210, 22);
            this.CustomField3.TabIndex = 9;
            this.CustomField3.WatermarkText = "Enter value";
            this.CustomField3.MarkText = TelvoLio.Controls.MarkTextEnum.None;
            // 
            // CustomField2
            // 
            this.CustomField2.Border.Class = "TextBoxBorder";
            this.CustomField2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CustomField2.FocusHighlightEnabled = true;
            this.CustomField2.Location = new System.Drawing.Point(118, 110);
            this.CustomField2.Name = "CustomField2";
            this.CustomField2.PreventEnterBeep = true;
            this.CustomField2.Size = new System.Drawing.Size(210, 22);
            this.CustomField2.TabIndex = 7;
            this.CustomField2.WatermarkText = "Enter value";
            this.CustomField2.MarkText = TelvoLio.Controls.MarkTextEnum.None;
            // 
            // CustomField1
            // 
            this.CustomField1.Border.Class = "TextBoxBorder";
            this.CustomField1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CustomField1.FocusHighlightEnabled = true;
            this.CustomField1.Location = new System.Drawing.Point(118, 75);
            this.CustomField1.Name = "CustomField1";
            this.CustomField1.PreventEnterBeep = true;
            this.CustomField1.Size = new System.Drawing.Size(210, 22);
            this.CustomField1.TabIndex = 5;
            this.CustomField1.WatermarkText = "Enter value";
            this.CustomField1.MarkText = TelvoLio.Controls.MarkTextEnum.None;
            // 
            // CustomField0
            // 
            this.CustomField0.Border.Class = "TextBoxBorder";
            this.CustomField0.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CustomField0.FocusHighlightEnabled = true;
            this.CustomField0.Location = new System.Drawing.Point(118, 40);
            this.CustomField0.Name = "CustomField0";
            this.CustomField0.PreventEnterBeep = true;
            this.CustomField0.Size = new System.Drawing.Size(210, 22);
            this.CustomField0.TabIndex = 3;
            this.CustomField0.WatermarkText = "Enter value";
            this.CustomField0.MarkText = TelvoLio.Controls.MarkTextEnum.None;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.LblCustomField1);
            this.panelEx1.Controls.Add(this.lblHeader);
            this.panelEx1.Controls.Add(this.LblCustomField0);
            this.panelEx1.Controls.Add(this.btnOK);
            this.panelEx1.Controls.Add(this.LblCustomField2);
            this.panelEx1.Controls.Add(this.CustomField4);
            this.panelEx1.Controls.Add(this.LblCustomField3);
            this.panelEx1.Controls.Add(this.CustomField3);
            this.panelEx1.Controls.Add(this.LblCustomField4);
            this.panelEx1.Controls.Add(this.CustomField2);
            this.panelEx1.Controls.Add(this.CustomField0);
            this.panelEx1.Controls.Add(this.CustomField1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(344, 231);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // ItemCustomFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 231);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ItemCustomFields";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ItemCustomFields_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
