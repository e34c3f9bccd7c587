// Designer part of GSReturn: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.Dispositions
{
    partial class GSReturn
    {
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.closeButton = new global::DevComponents.DotNetBar.ButtonX();
            this.printButton = new global::DevComponents.DotNetBar.ButtonX();
            this.label1 = new global::DevComponents.DotNetBar.LabelX();
            this.dateInput = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.statusBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.label2 = new global::DevComponents.DotNetBar.LabelX();
            this.label3 = new global::DevComponents.DotNetBar.LabelX();
            this.label4 = new global::DevComponents.DotNetBar.LabelX();
            this.codeBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.referenceBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.nameBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.label5 = new global::DevComponents.DotNetBar.LabelX();
            this.label6 = new global::DevComponents.DotNetBar.LabelX();
            this.label7 = new global::DevComponents.DotNetBar.LabelX();
            this.detailGrid = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.amountBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.remarksBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.gridColumn1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn9 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn10 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn11 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn12 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn13 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn14 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn15 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.layoutTable = new global::System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new global::System.Windows.Forms.Panel();
            this.panel2 = new global::System.Windows.Forms.Panel();
            this.panel3 = new global::System.Windows.Forms.Panel();
            this.entryBox1 = new global::TelvoLio.Controls.TextBoxBase();
            this.entryBox2 = new global::TelvoLio.Controls.TextBoxBase();
            this.entryBox3 = new global::TelvoLio.Controls.TextBoxBase();
            this.entryBox4 = new global::TelvoLio.Controls.TextBoxBase();
            this.entryBox5 = new global::TelvoLio.Controls.TextBoxBase();
            this.entryBox6 = new global::TelvoLio.Controls.TextBoxBase();
            this.entryBox7 = new global::TelvoLio.Controls.TextBoxBase();
            this.entryBox8 = new global::TelvoLio.Controls.TextBoxBase();
            this.refreshTimer = new global::System.Windows.Forms.Timer(this.components);
            this.contextMenu = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.saveCommand = new global::DevComponents.DotNetBar.Command(this.components);
            this.SuspendLayout();
            this.detailGrid.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3, this.gridColumn4, this.gridColumn5, this.gridColumn6, this.gridColumn7, this.gridColumn8, this.gridColumn9, this.gridColumn10, this.gridColumn11, this.gridColumn12, this.gridColumn13, this.gridColumn14, this.gridColumn15 });
            this.contextMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.copyMenuItem });
            // closeButton
            this.closeButton.Name = "closeButton";
            this.closeButton.Text = "Close";
            // printButton
            this.printButton.Name = "printButton";
            this.printButton.Text = "Print";
            // label1
            this.label1.Name = "label1";
            this.label1.Text = "1";
            // dateInput
            this.dateInput.Name = "dateInput";
            // statusBox
            this.statusBox.Name = "statusBox";
            // label2
            this.label2.Name = "label2";
            this.label2.Text = "2";
            // label3
            this.label3.Name = "label3";
            this.label3.Text = "3";
            // label4
            this.label4.Name = "label4";
            this.label4.Text = "4";
            // codeBox
            this.codeBox.Name = "codeBox";
            // referenceBox
            this.referenceBox.Name = "referenceBox";
            // nameBox
            this.nameBox.Name = "nameBox";
            // label5
            this.label5.Name = "label5";
            this.label5.Text = "5";
            // label6
            this.label6.Name = "label6";
            this.label6.Text = "6";
            // label7
            this.label7.Name = "label7";
            this.label7.Text = "7";
            // detailGrid
            this.detailGrid.Name = "detailGrid";
            // amountBox
            this.amountBox.Name = "amountBox";
            // remarksBox
            this.remarksBox.Name = "remarksBox";
            // gridColumn1
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.HeaderText = "Grid Column 1";
            // gridColumn2
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.HeaderText = "Grid Column 2";
            // gridColumn3
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.HeaderText = "Grid Column 3";
            // gridColumn4
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.HeaderText = "Grid Column 4";
            // gridColumn5
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.HeaderText = "Grid Column 5";
            // gridColumn6
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.HeaderText = "Grid Column 6";
            // gridColumn7
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.HeaderText = "Grid Column 7";
            // gridColumn8
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.HeaderText = "Grid Column 8";
            // gridColumn9
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.HeaderText = "Grid Column 9";
            // gridColumn10
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.HeaderText = "Grid Column 10";
            // gridColumn11
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.HeaderText = "Grid Column 11";
            // gridColumn12
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.HeaderText = "Grid Column 12";
            // gridColumn13
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.HeaderText = "Grid Column 13";
            // gridColumn14
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.HeaderText = "Grid Column 14";
            // gridColumn15
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.HeaderText = "Grid Column 15";
            // layoutTable
            this.layoutTable.Name = "layoutTable";
            // panel1
            this.panel1.Name = "panel1";
            // panel2
            this.panel2.Name = "panel2";
            // panel3
            this.panel3.Name = "panel3";
            // entryBox1
            this.entryBox1.Name = "entryBox1";
            // entryBox2
            this.entryBox2.Name = "entryBox2";
            // entryBox3
            this.entryBox3.Name = "entryBox3";
            // entryBox4
            this.entryBox4.Name = "entryBox4";
            // entryBox5
            this.entryBox5.Name = "entryBox5";
            // entryBox6
            this.entryBox6.Name = "entryBox6";
            // entryBox7
            this.entryBox7.Name = "entryBox7";
            // entryBox8
            this.entryBox8.Name = "entryBox8";
            // refreshTimer
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 60000;
            // contextMenu
            this.contextMenu.Name = "contextMenu";
            // copyMenuItem
            this.copyMenuItem.Name = "copyMenuItem";
            this.copyMenuItem.Text = "Scrap";
            // saveCommand
            this.closeButton.Location = new global::System.Drawing.Point(12, 12);
            this.closeButton.Size = new global::System.Drawing.Size(110, 28);
            this.printButton.Location = new global::System.Drawing.Point(128, 12);
            this.printButton.Size = new global::System.Drawing.Size(110, 28);
            this.label1.Location = new global::System.Drawing.Point(244, 12);
            this.label1.Size = new global::System.Drawing.Size(160, 23);
            this.dateInput.Location = new global::System.Drawing.Point(410, 12);
            this.dateInput.Size = new global::System.Drawing.Size(200, 23);
            this.statusBox.Location = new global::System.Drawing.Point(12, 46);
            this.statusBox.Size = new global::System.Drawing.Size(200, 23);
            this.label2.Location = new global::System.Drawing.Point(218, 46);
            this.label2.Size = new global::System.Drawing.Size(160, 23);
            this.label3.Location = new global::System.Drawing.Point(384, 46);
            this.label3.Size = new global::System.Drawing.Size(160, 23);
            this.label4.Location = new global::System.Drawing.Point(550, 46);
            this.label4.Size = new global::System.Drawing.Size(160, 23);
            this.codeBox.Location = new global::System.Drawing.Point(12, 75);
            this.codeBox.Size = new global::System.Drawing.Size(200, 23);
            this.referenceBox.Location = new global::System.Drawing.Point(218, 75);
            this.referenceBox.Size = new global::System.Drawing.Size(200, 23);
            this.nameBox.Location = new global::System.Drawing.Point(424, 75);
            this.nameBox.Size = new global::System.Drawing.Size(200, 23);
            this.label5.Location = new global::System.Drawing.Point(630, 75);
            this.label5.Size = new global::System.Drawing.Size(160, 23);
            this.label6.Location = new global::System.Drawing.Point(12, 104);
            this.label6.Size = new global::System.Drawing.Size(160, 23);
            this.label7.Location = new global::System.Drawing.Point(178, 104);
            this.label7.Size = new global::System.Drawing.Size(160, 23);
            this.detailGrid.Location = new global::System.Drawing.Point(12, 133);
            this.detailGrid.Size = new global::System.Drawing.Size(796, 220);
            this.amountBox.Location = new global::System.Drawing.Point(12, 359);
            this.amountBox.Size = new global::System.Drawing.Size(200, 23);
            this.remarksBox.Location = new global::System.Drawing.Point(218, 359);
            this.remarksBox.Size = new global::System.Drawing.Size(200, 23);
            this.layoutTable.Location = new global::System.Drawing.Point(424, 359);
            this.layoutTable.Size = new global::System.Drawing.Size(380, 60);
            this.panel1.Location = new global::System.Drawing.Point(12, 425);
            this.panel1.Size = new global::System.Drawing.Size(380, 60);
            this.panel2.Location = new global::System.Drawing.Point(398, 425);
            this.panel2.Size = new global::System.Drawing.Size(380, 60);
            this.panel3.Location = new global::System.Drawing.Point(12, 491);
            this.panel3.Size = new global::System.Drawing.Size(380, 60);
            this.entryBox1.Location = new global::System.Drawing.Point(398, 491);
            this.entryBox1.Size = new global::System.Drawing.Size(200, 23);
            this.entryBox2.Location = new global::System.Drawing.Point(604, 491);
            this.entryBox2.Size = new global::System.Drawing.Size(200, 23);
            this.entryBox3.Location = new global::System.Drawing.Point(12, 557);
            this.entryBox3.Size = new global::System.Drawing.Size(200, 23);
            this.entryBox4.Location = new global::System.Drawing.Point(218, 557);
            this.entryBox4.Size = new global::System.Drawing.Size(200, 23);
            this.entryBox5.Location = new global::System.Drawing.Point(424, 557);
            this.entryBox5.Size = new global::System.Drawing.Size(200, 23);
            this.entryBox6.Location = new global::System.Drawing.Point(12, 586);
            this.entryBox6.Size = new global::System.Drawing.Size(200, 23);
            this.entryBox7.Location = new global::System.Drawing.Point(218, 586);
            this.entryBox7.Size = new global::System.Drawing.Size(200, 23);
            this.entryBox8.Location = new global::System.Drawing.Point(424, 586);
            this.entryBox8.Size = new global::System.Drawing.Size(200, 23);
            this.detailGrid.MouseClick += new global::System.Windows.Forms.MouseEventHandler(this.HandleSearchClick);
            this.detailGrid.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            this.entryBox1.ButtonCustomClick += new global::System.EventHandler(this.ClearSenderText);
            this.entryBox1.ButtonCustom.Visible = true;
            this.entryBox2.ButtonCustomClick += new global::System.EventHandler(this.ClearSenderText);
            this.entryBox2.ButtonCustom.Visible = true;
            this.entryBox3.ButtonCustomClick += new global::System.EventHandler(this.ClearSenderText);
            this.entryBox3.ButtonCustom.Visible = true;
            this.entryBox4.ButtonCustomClick += new global::System.EventHandler(this.ClearSenderText);
            this.entryBox4.ButtonCustom.Visible = true;
            this.entryBox5.ButtonCustomClick += new global::System.EventHandler(this.ClearSenderText);
            this.entryBox5.ButtonCustom.Visible = true;
            this.entryBox6.ButtonCustomClick += new global::System.EventHandler(this.ClearSenderText);
            this.entryBox6.ButtonCustom.Visible = true;
            this.entryBox7.ButtonCustomClick += new global::System.EventHandler(this.ClearSenderText);
            this.entryBox7.ButtonCustom.Visible = true;
            this.entryBox8.ButtonCustomClick += new global::System.EventHandler(this.ClearSenderText);
            this.entryBox8.ButtonCustom.Visible = true;
            // Typing in the eight entry boxes writes their labelled values into the report text (CopyReportOnKeyDown); on
            // KeyUp the box already holds the key just typed.
            this.entryBox1.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.CopyReportOnKeyDown);
            this.entryBox2.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.CopyReportOnKeyDown);
            this.entryBox3.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.CopyReportOnKeyDown);
            this.entryBox4.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.CopyReportOnKeyDown);
            this.entryBox5.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.CopyReportOnKeyDown);
            this.entryBox6.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.CopyReportOnKeyDown);
            this.entryBox7.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.CopyReportOnKeyDown);
            this.entryBox8.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.CopyReportOnKeyDown);
            this.printButton.Click += new global::System.EventHandler(this.HandleSaveClick);
            // The grid's menu item, shown by the right press that stores its row for buttonX5_Click, scraps that row's item;
            // the refresh timer, which no code starts, reloads the grid unless the user is working on a row or the entry
            // boxes (isFiltered) or a restore runs (OnFormLoaded).
            this.copyMenuItem.Click += new global::System.EventHandler(this.buttonX5_Click);
            this.refreshTimer.Tick += new global::System.EventHandler(this.OnFormLoaded);
            // Not wired: buttonX2_Click opens a picture file (sanitation.img.gif); no button of the window is left for it (the
            // two the code sets carry the save and the reset) and no line names a third.
            this.closeButton.Click += new global::System.EventHandler(this.HandleResetClick);
            this.Load += new global::System.EventHandler(this.OnFormLoad);
            this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.HandleHelpRequest);
            this.detailGrid.ContextMenuStrip = this.contextMenu;
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateInput);
            this.Controls.Add(this.statusBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.codeBox);
            this.Controls.Add(this.referenceBox);
            this.Controls.Add(this.nameBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.detailGrid);
            this.Controls.Add(this.amountBox);
            this.Controls.Add(this.remarksBox);
            this.Controls.Add(this.layoutTable);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.entryBox1);
            this.Controls.Add(this.entryBox2);
            this.Controls.Add(this.entryBox3);
            this.Controls.Add(this.entryBox4);
            this.Controls.Add(this.entryBox5);
            this.Controls.Add(this.entryBox6);
            this.Controls.Add(this.entryBox7);
            this.Controls.Add(this.entryBox8);
            // GSReturn
            this.AutoScroll = true;
            this.Name = "GSReturn";
            this.Size = new global::System.Drawing.Size(820, 621);
            this.ResumeLayout(false);
        }
    }
}
