// Designer part of FirearmScrap: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.ManScrap
{
    partial class FirearmScrap
    {
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.hdrLabel = new global::DevComponents.DotNetBar.LabelX();
            this.dtiFilterDate = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.superTooltip1 = new global::DevComponents.DotNetBar.SuperTooltip(this.components);
            this.dgvScrap = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.column1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column9 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column10 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column11 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column12 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column13 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column14 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column15 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column16 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column17 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column18 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column19 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column20 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column21 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column22 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column23 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column24 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column25 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column26 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column27 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column28 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column29 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column30 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column31 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column32 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column33 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column34 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column35 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column36 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column37 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column38 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column39 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column40 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column41 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column42 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new global::System.Windows.Forms.TableLayoutPanel();
            this.pnlFields = new global::System.Windows.Forms.TableLayoutPanel();
            this.txtField1 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtField2 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtField3 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtField4 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtField5 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtField6 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtField7 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtField8 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtField9 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtField10 = new global::TelvoLio.Controls.TextBoxBase();
            this.txtField11 = new global::TelvoLio.Controls.TextBoxBase();
            this.buttonX1 = new global::DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.dgvScrap.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.column1, this.column2, this.column3, this.column4, this.column5, this.column6, this.column7, this.column8, this.column9, this.column10, this.column11, this.column12, this.column13, this.column14, this.column15, this.column16, this.column17, this.column18, this.column19, this.column20, this.column21, this.column22, this.column23, this.column24, this.column25, this.column26, this.column27, this.column28, this.column29, this.column30, this.column31, this.column32, this.column33, this.column34, this.column35, this.column36, this.column37, this.column38, this.column39, this.column40, this.column41, this.column42 });
            // hdrLabel
            this.hdrLabel.Name = "hdrLabel";
            this.hdrLabel.Text = "Hdr";
            // dtiFilterDate
            this.dtiFilterDate.Name = "dtiFilterDate";
            // superTooltip1
            // dgvScrap
            this.dgvScrap.Name = "dgvScrap";
            // column1
            this.column1.Name = "column1";
            this.column1.HeaderText = "Umn 1";
            // column2
            this.column2.Name = "column2";
            this.column2.HeaderText = "Umn 2";
            // column3
            this.column3.Name = "column3";
            this.column3.HeaderText = "Umn 3";
            // column4
            this.column4.Name = "column4";
            this.column4.HeaderText = "Umn 4";
            // column5
            this.column5.Name = "column5";
            this.column5.HeaderText = "Umn 5";
            // column6
            this.column6.Name = "column6";
            this.column6.HeaderText = "Umn 6";
            // column7
            this.column7.Name = "column7";
            this.column7.HeaderText = "Umn 7";
            // column8
            this.column8.Name = "column8";
            this.column8.HeaderText = "Umn 8";
            // column9
            this.column9.Name = "column9";
            this.column9.HeaderText = "Umn 9";
            // column10
            this.column10.Name = "column10";
            this.column10.HeaderText = "Umn 10";
            // column11
            this.column11.Name = "column11";
            this.column11.HeaderText = "Umn 11";
            // column12
            this.column12.Name = "column12";
            this.column12.HeaderText = "Umn 12";
            // column13
            this.column13.Name = "column13";
            this.column13.HeaderText = "Umn 13";
            // column14
            this.column14.Name = "column14";
            this.column14.HeaderText = "Umn 14";
            // column15
            this.column15.Name = "column15";
            this.column15.HeaderText = "Umn 15";
            // column16
            this.column16.Name = "column16";
            this.column16.HeaderText = "Umn 16";
            // column17
            this.column17.Name = "column17";
            this.column17.HeaderText = "Umn 17";
            // column18
            this.column18.Name = "column18";
            this.column18.HeaderText = "Umn 18";
            // column19
            this.column19.Name = "column19";
            this.column19.HeaderText = "Umn 19";
            // column20
            this.column20.Name = "column20";
            this.column20.HeaderText = "Umn 20";
            // column21
            this.column21.Name = "column21";
            this.column21.HeaderText = "Umn 21";
            // column22
            this.column22.Name = "column22";
            this.column22.HeaderText = "Umn 22";
            // column23
            this.column23.Name = "column23";
            this.column23.HeaderText = "Umn 23";
            // column24
            this.column24.Name = "column24";
            this.column24.HeaderText = "Umn 24";
            // column25
            this.column25.Name = "column25";
            this.column25.HeaderText = "Umn 25";
            // column26
            this.column26.Name = "column26";
            this.column26.HeaderText = "Umn 26";
            // column27
            this.column27.Name = "column27";
            this.column27.HeaderText = "Umn 27";
            // column28
            this.column28.Name = "column28";
            this.column28.HeaderText = "Umn 28";
            // column29
            this.column29.Name = "column29";
            this.column29.HeaderText = "Umn 29";
            // column30
            this.column30.Name = "column30";
            this.column30.HeaderText = "Umn 30";
            // column31
            this.column31.Name = "column31";
            this.column31.HeaderText = "Umn 31";
            // column32
            this.column32.Name = "column32";
            this.column32.HeaderText = "Umn 32";
            // column33
            this.column33.Name = "column33";
            this.column33.HeaderText = "Umn 33";
            // column34
            this.column34.Name = "column34";
            this.column34.HeaderText = "Umn 34";
            // column35
            this.column35.Name = "column35";
            this.column35.HeaderText = "Umn 35";
            // column36
            this.column36.Name = "column36";
            this.column36.HeaderText = "Umn 36";
            // column37
            this.column37.Name = "column37";
            this.column37.HeaderText = "Umn 37";
            // column38
            this.column38.Name = "column38";
            this.column38.HeaderText = "Umn 38";
            // column39
            this.column39.Name = "column39";
            this.column39.HeaderText = "Umn 39";
            // column40
            this.column40.Name = "column40";
            this.column40.HeaderText = "Umn 40";
            // column41
            this.column41.Name = "column41";
            this.column41.HeaderText = "Umn 41";
            // column42
            this.column42.Name = "column42";
            this.column42.HeaderText = "Umn 42";
            // tableLayoutPanel1
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // tableLayoutPanel2
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // pnlFields
            this.pnlFields.Name = "pnlFields";
            // txtField1
            this.txtField1.Name = "txtField1";
            // txtField2
            this.txtField2.Name = "txtField2";
            // txtField3
            this.txtField3.Name = "txtField3";
            // txtField4
            this.txtField4.Name = "txtField4";
            // txtField5
            this.txtField5.Name = "txtField5";
            // txtField6
            this.txtField6.Name = "txtField6";
            // txtField7
            this.txtField7.Name = "txtField7";
            // txtField8
            this.txtField8.Name = "txtField8";
            // txtField9
            this.txtField9.Name = "txtField9";
            // txtField10
            this.txtField10.Name = "txtField10";
            // txtField11
            this.txtField11.Name = "txtField11";
            // buttonX1
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Text = "X1";
            // pnlFields: holds txtField1, txtField2, txtField3, txtField4, txtField5, txtField6, txtField7, txtField8, txtField9, txtField10, txtField11
            this.txtField1.Size = new global::System.Drawing.Size(200, 23);
            this.txtField2.Size = new global::System.Drawing.Size(200, 23);
            this.txtField3.Size = new global::System.Drawing.Size(200, 23);
            this.txtField4.Size = new global::System.Drawing.Size(200, 23);
            this.txtField5.Size = new global::System.Drawing.Size(200, 23);
            this.txtField6.Size = new global::System.Drawing.Size(200, 23);
            this.txtField7.Size = new global::System.Drawing.Size(200, 23);
            this.txtField8.Size = new global::System.Drawing.Size(200, 23);
            this.txtField9.Size = new global::System.Drawing.Size(200, 23);
            this.txtField10.Size = new global::System.Drawing.Size(200, 23);
            this.txtField11.Size = new global::System.Drawing.Size(200, 23);
            this.pnlFields.ColumnCount = 2;
            this.pnlFields.Controls.Add(this.txtField1);
            this.pnlFields.Controls.Add(this.txtField2);
            this.pnlFields.Controls.Add(this.txtField3);
            this.pnlFields.Controls.Add(this.txtField4);
            this.pnlFields.Controls.Add(this.txtField5);
            this.pnlFields.Controls.Add(this.txtField6);
            this.pnlFields.Controls.Add(this.txtField7);
            this.pnlFields.Controls.Add(this.txtField8);
            this.pnlFields.Controls.Add(this.txtField9);
            this.pnlFields.Controls.Add(this.txtField10);
            this.pnlFields.Controls.Add(this.txtField11);
            this.hdrLabel.Location = new global::System.Drawing.Point(12, 12);
            this.hdrLabel.Size = new global::System.Drawing.Size(160, 23);
            this.dtiFilterDate.Location = new global::System.Drawing.Point(178, 12);
            this.dtiFilterDate.Size = new global::System.Drawing.Size(200, 23);
            this.dgvScrap.Location = new global::System.Drawing.Point(12, 41);
            this.dgvScrap.Size = new global::System.Drawing.Size(796, 220);
            this.tableLayoutPanel1.Location = new global::System.Drawing.Point(12, 267);
            this.tableLayoutPanel1.Size = new global::System.Drawing.Size(380, 60);
            this.tableLayoutPanel2.Location = new global::System.Drawing.Point(398, 267);
            this.tableLayoutPanel2.Size = new global::System.Drawing.Size(380, 60);
            this.pnlFields.Location = new global::System.Drawing.Point(12, 333);
            this.pnlFields.Size = new global::System.Drawing.Size(796, 198);
            this.buttonX1.Location = new global::System.Drawing.Point(12, 537);
            this.buttonX1.Size = new global::System.Drawing.Size(110, 28);
            this.dtiFilterDate.ValueChanged += new global::System.EventHandler(this.cboFilter_DateValueChanged);
            this.dgvScrap.DataBindingComplete += new global::System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvScrap_RowsChanged);
            this.buttonX1.Click += new global::System.EventHandler(this.btnClear_Click);
            // clearAll stays unwired: the window's one button (buttonX1) already runs btnClear_Click, and each field box clears itself through its own button (txtField_Clear).
            this.txtField1.ButtonCustomClick += new global::System.EventHandler(this.txtField_Clear);
            this.txtField1.ButtonCustom.Visible = true;
            this.txtField2.ButtonCustomClick += new global::System.EventHandler(this.txtField_Clear);
            this.txtField2.ButtonCustom.Visible = true;
            this.txtField3.ButtonCustomClick += new global::System.EventHandler(this.txtField_Clear);
            this.txtField3.ButtonCustom.Visible = true;
            this.txtField4.ButtonCustomClick += new global::System.EventHandler(this.txtField_Clear);
            this.txtField4.ButtonCustom.Visible = true;
            this.txtField5.ButtonCustomClick += new global::System.EventHandler(this.txtField_Clear);
            this.txtField5.ButtonCustom.Visible = true;
            this.txtField6.ButtonCustomClick += new global::System.EventHandler(this.txtField_Clear);
            this.txtField6.ButtonCustom.Visible = true;
            this.txtField7.ButtonCustomClick += new global::System.EventHandler(this.txtField_Clear);
            this.txtField7.ButtonCustom.Visible = true;
            this.txtField8.ButtonCustomClick += new global::System.EventHandler(this.txtField_Clear);
            this.txtField8.ButtonCustom.Visible = true;
            this.txtField9.ButtonCustomClick += new global::System.EventHandler(this.txtField_Clear);
            this.txtField9.ButtonCustom.Visible = true;
            this.txtField10.ButtonCustomClick += new global::System.EventHandler(this.txtField_Clear);
            this.txtField10.ButtonCustom.Visible = true;
            this.txtField11.ButtonCustomClick += new global::System.EventHandler(this.txtField_Clear);
            this.txtField11.ButtonCustom.Visible = true;
            this.hdrLabel.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.hdrLabel_HelpRequested);
            this.dgvScrap.CellClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScrap_CellClick);
            this.Controls.Add(this.hdrLabel);
            this.Controls.Add(this.dtiFilterDate);
            this.Controls.Add(this.dgvScrap);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.pnlFields);
            this.Controls.Add(this.buttonX1);
            // FirearmScrap
            this.AutoScroll = true;
            this.Name = "FirearmScrap";
            this.ClientSize = new global::System.Drawing.Size(820, 577);
            this.Text = "Firearm Scrap";
            this.ResumeLayout(false);
        }
    }
}
