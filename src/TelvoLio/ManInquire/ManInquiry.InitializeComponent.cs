// Designer part of ManInquiry: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.ManInquire
{
    partial class ManInquiry
    {
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.gridManInq = new global::DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.styleManager1 = new global::DevComponents.DotNetBar.StyleManager(this.components);
            this.btnNew = new global::DevComponents.DotNetBar.ButtonX();
            this.btnClose = new global::DevComponents.DotNetBar.ButtonX();
            this.lblCount = new global::DevComponents.DotNetBar.LabelX();
            this.pnlMain = new global::DevComponents.DotNetBar.PanelEx();
            this.btnSaveTextFile = new global::DevComponents.DotNetBar.ButtonX();
            this.sfdSaveTextFile = new global::System.Windows.Forms.SaveFileDialog();
            this.highlighter1 = new global::DevComponents.DotNetBar.Validator.Highlighter(this.components);
            this.Rb1 = new global::System.Windows.Forms.RadioButton();
            this.Rb2 = new global::System.Windows.Forms.RadioButton();
            this.Rdb1 = new global::System.Windows.Forms.RadioButton();
            this.LabelX2 = new global::DevComponents.DotNetBar.LabelX();
            this.SwitchButton1 = new global::DevComponents.DotNetBar.Controls.SwitchButton();
            this.LabelX3 = new global::DevComponents.DotNetBar.LabelX();
            this.rdb3 = new global::System.Windows.Forms.RadioButton();
            this.timer = new global::System.Windows.Forms.Timer(this.components);
            this.btnGenFiles = new global::DevComponents.DotNetBar.ButtonX();
            this.RB_LSISummaryPunch = new global::System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // gridManInq
            this.gridManInq.Name = "gridManInq";
            // styleManager1
            // btnNew
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "Clear Filter";
            // btnClose
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Reset Filters";
            // lblCount
            this.lblCount.Name = "lblCount";
            this.lblCount.Text = "Count";
            // pnlMain
            this.pnlMain.Name = "pnlMain";
            // btnSaveTextFile
            this.btnSaveTextFile.Name = "btnSaveTextFile";
            this.btnSaveTextFile.Text = "Save Text File";
            // sfdSaveTextFile
            // highlighter1
            // Rb1
            this.Rb1.Name = "Rb1";
            this.Rb1.Text = "1";
            // Rb2
            this.Rb2.Name = "Rb2";
            this.Rb2.Text = "2";
            // Rdb1
            this.Rdb1.Name = "Rdb1";
            this.Rdb1.Text = "Rdb 1";
            // LabelX2
            this.LabelX2.Name = "LabelX2";
            this.LabelX2.Text = "X2";
            // SwitchButton1
            this.SwitchButton1.Name = "SwitchButton1";
            this.SwitchButton1.Text = "Switch Button 1";
            // LabelX3
            this.LabelX3.Name = "LabelX3";
            this.LabelX3.Text = "X3";
            // rdb3
            this.rdb3.Name = "rdb3";
            this.rdb3.Text = "Rdb 3";
            // timer
            // btnGenFiles
            this.btnGenFiles.Name = "btnGenFiles";
            this.btnGenFiles.Text = "Gen Files";
            // RB_LSISummaryPunch
            this.RB_LSISummaryPunch.Name = "RB_LSISummaryPunch";
            this.RB_LSISummaryPunch.Text = "LSI Summary Punch";
            this.gridManInq.Location = new global::System.Drawing.Point(12, 12);
            this.gridManInq.Size = new global::System.Drawing.Size(796, 220);
            this.btnNew.Location = new global::System.Drawing.Point(12, 238);
            this.btnNew.Size = new global::System.Drawing.Size(110, 28);
            this.btnClose.Location = new global::System.Drawing.Point(128, 238);
            this.btnClose.Size = new global::System.Drawing.Size(110, 28);
            this.lblCount.Location = new global::System.Drawing.Point(244, 238);
            this.lblCount.Size = new global::System.Drawing.Size(160, 23);
            this.pnlMain.Location = new global::System.Drawing.Point(410, 238);
            this.pnlMain.Size = new global::System.Drawing.Size(380, 60);
            this.btnSaveTextFile.Location = new global::System.Drawing.Point(12, 304);
            this.btnSaveTextFile.Size = new global::System.Drawing.Size(110, 28);
            this.Rb1.Location = new global::System.Drawing.Point(128, 304);
            this.Rb1.Size = new global::System.Drawing.Size(110, 28);
            this.Rb2.Location = new global::System.Drawing.Point(244, 304);
            this.Rb2.Size = new global::System.Drawing.Size(110, 28);
            this.Rdb1.Location = new global::System.Drawing.Point(360, 304);
            this.Rdb1.Size = new global::System.Drawing.Size(110, 28);
            this.LabelX2.Location = new global::System.Drawing.Point(476, 304);
            this.LabelX2.Size = new global::System.Drawing.Size(160, 23);
            this.SwitchButton1.Location = new global::System.Drawing.Point(642, 304);
            this.SwitchButton1.Size = new global::System.Drawing.Size(110, 28);
            this.LabelX3.Location = new global::System.Drawing.Point(12, 338);
            this.LabelX3.Size = new global::System.Drawing.Size(160, 23);
            this.rdb3.Location = new global::System.Drawing.Point(178, 338);
            this.rdb3.Size = new global::System.Drawing.Size(110, 28);
            this.btnGenFiles.Location = new global::System.Drawing.Point(294, 338);
            this.btnGenFiles.Size = new global::System.Drawing.Size(110, 28);
            this.RB_LSISummaryPunch.Location = new global::System.Drawing.Point(410, 338);
            this.RB_LSISummaryPunch.Size = new global::System.Drawing.Size(110, 28);
            this.timer.Tick += new global::System.EventHandler(this._Timer_Tick);
            this.Load += new global::System.EventHandler(this.ManInquiry_Load);
            this.Shown += new global::System.EventHandler(this.ManInquiry_Shown);
            this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.ManInquiry_HelpRequested);
            this.gridManInq.DataFilteringComplete += new global::System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridDataFilteringCompleteEventArgs>(this.gridManInq_DataFilteringComplete);
            this.Rdb1.CheckedChanged += new global::System.EventHandler(this.Rdb1_CheckedChanged);
            this.Rb1.CheckedChanged += new global::System.EventHandler(this.Rb1_CheckedChanged);
            this.Rb2.CheckedChanged += new global::System.EventHandler(this.Rb2_CheckedChanged);
            this.rdb3.CheckedChanged += new global::System.EventHandler(this.rdb3_CheckedChanged);
            this.RB_LSISummaryPunch.CheckedChanged += new global::System.EventHandler(this.RB_LSISummaryPunch_CheckedChanged);
            this.SwitchButton1.ValueChanged += new global::System.EventHandler(this.SwitchButton1_ValueChanged);
            this.btnGenFiles.Click += new global::System.EventHandler(this.btnGenFiles_Click);
            this.btnSaveTextFile.Click += new global::System.EventHandler(this.btnSaveTextFile_Click);
            // The window's fields hold no btnClearFilter/btnResetFilters; its two buttons that no handler names carry those two handlers (captions set to match).
            this.btnNew.Click += new global::System.EventHandler(this.btnClearFilter_Click);
            this.btnClose.Click += new global::System.EventHandler(this.btnResetFilters_Click);
            this.sfdSaveTextFile.FileOk += new global::System.ComponentModel.CancelEventHandler(this.sfdSaveTextFile_FileOk);
            this.gridManInq.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(this.gridManInq_MouseDoubleClick);
            this.Controls.Add(this.gridManInq);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.btnSaveTextFile);
            this.Controls.Add(this.Rb1);
            this.Controls.Add(this.Rb2);
            this.Controls.Add(this.Rdb1);
            this.Controls.Add(this.LabelX2);
            this.Controls.Add(this.SwitchButton1);
            this.Controls.Add(this.LabelX3);
            this.Controls.Add(this.rdb3);
            this.Controls.Add(this.btnGenFiles);
            this.Controls.Add(this.RB_LSISummaryPunch);
            // ManInquiry
            this.AutoScroll = true;
            this.Name = "ManInquiry";
            this.ClientSize = new global::System.Drawing.Size(820, 378);
            this.Text = "Man Inquiry";
            this.ResumeLayout(false);
        }
    }
}
