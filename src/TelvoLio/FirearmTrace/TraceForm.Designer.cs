namespace TelvoLio.FirearmTrace
{
    public class TraceForm : DevComponents.DotNetBar.OfficeForm
    {
        private System.Data.DataTable dtTrackerTable;
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX ButtonSelectDates;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dataGV;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.SuperGrid.GridColumn col_Filename;
        private DevComponents.DotNetBar.SuperGrid.GridColumn col_BookType;
        private DevComponents.DotNetBar.SuperGrid.GridColumn col_TrackPage;
        private DevComponents.DotNetBar.SuperGrid.GridColumn col_ItemNo;
        private DevComponents.DotNetBar.SuperGrid.GridColumn col_ManuLabel;
        private DevComponents.DotNetBar.SuperGrid.GridColumn col_ModelLabel;
        private DevComponents.DotNetBar.SuperGrid.GridColumn col_SerialLabel;
        private DevComponents.DotNetBar.SuperGrid.GridColumn col_CaliberLabel;
        private DevComponents.DotNetBar.SuperGrid.GridColumn col_DateAquired;
        private DevComponents.DotNetBar.SuperGrid.GridColumn col_PurchasedFrom;
        private DevComponents.DotNetBar.SuperGrid.GridColumn col_DateDisposed;
        private DevComponents.DotNetBar.SuperGrid.GridColumn col_DisposedTo;
        private DevComponents.DotNetBar.SuperGrid.GridColumn col_Status;
        private System.Windows.Forms.ComboBox cmbNames;
        private DevComponents.DotNetBar.ButtonX ButtonPrintPreview;
        private System.Data.DataTable dtResultTable = new System.Data.DataTable();

        public TraceForm(System.Data.DataTable storeInfo)
        {
            GlobalStrings.StoreInfo = storeInfo;
            this.InitializeComponent();
        }

        private void TraceForm_Load(object sender, System.EventArgs e)
        {
            System.Data.DataTable sourceParent = new System.Data.DataTable();
            System.Data.DataTable sourceChild = new System.Data.DataTable();

            // Izpildām vaicājumu pēc konkrētiem resultātiem
            using (DBConnect connect = new DBConnect(GlobalStrings.ConnectionStringFromLogFile))
                sourceParent = DBConnect.GetParentValuesByDates(connect,
                    GlobalStrings.Database_DBEllavansParent, 0, 0, "", "", "", false);

            if (GlobalStrings.IsSingleStore)
                using (DBConnect connect = new DBConnect(GlobalStrings.ConnectionStringFromLogFile))
                    sourceChild = DBConnect.GetParentValuesByDates(connect,
                        GlobalStrings.Database_DBEllavansParent, 0, 0, "", "", "", false);

            if (sourceParent != null)
                dtResultTable.Merge(sourceParent);
            if (sourceChild != null)
                dtResultTable.Merge(sourceChild);

            // Pārveidojam resultātus par dataView
            System.Data.DataView dv = dtResultTable.DefaultView;
            dv.Sort = @"Year(Date), Store ASC";
            this.dtResultTable = dv.ToTable(true, new string[] { @"OldFilename" });

            cmbNames.DataSource = dtResultTable;
            cmbNames.DisplayMember = "OldFilename";
            cmbNames.SelectedIndex = -1;
        }

        private void TraceForm_Shown(object sender, System.EventArgs e)
        {
            cmbNames.Focus();
        }

        private void ButtonSelectDates_Click(object sender, System.EventArgs e)
        {
            using (TelvoLio.EllavanReports.Classes.Tracker tracker = new TelvoLio.EllavanReports.Classes.Tracker(cmbNames.Text))
            {
                dtTrackerTable = tracker.trackerDT;
                dataGV.PrimaryGrid.DataSource = dtTrackerTable;
            }

            ButtonPrintPreview.Visible = dtTrackerTable.Rows.Count > 0;
        }

        private void cmbNames_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ButtonSelectDates.PerformClick();
        }

        private void ButtonPrintPreview_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable reportTable = dtTrackerTable.Copy();
            reportTable.Columns.Add("RowNumber", typeof(int));
            for (int i = 0; i < reportTable.Rows.Count; i++)
                reportTable.Rows[i]["RowNumber"] = i + 1;

            System.Data.DataSet dataSet = new System.Data.DataSet();
            dataSet.Tables.Add(reportTable);

            System.Collections.Generic.List<Microsoft.Reporting.WinForms.ReportParameter> parameters = new System.Collections.Generic.List<Microsoft.Reporting.WinForms.ReportParameter>();
            parameters.Add(new Microsoft.Reporting.WinForms.ReportParameter("StoreName", GlobalStrings.StoreInfo.Rows[0]["StoreName"].ToString()));
            parameters.Add(new Microsoft.Reporting.WinForms.ReportParameter("StoreAddress", GlobalStrings.StoreInfo.Rows[0]["StoreAddress"].ToString()));
            parameters.Add(new Microsoft.Reporting.WinForms.ReportParameter("BookType", dtTrackerTable.Rows[0]["BookType"].ToString()));

            Microsoft.Reporting.WinForms.LocalReport report = new Microsoft.Reporting.WinForms.LocalReport();
            report.ReportEmbeddedResource = "TelvoLio.EllavanReports.Reports.TraceReport.rdlc";
            report.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("TraceDataSet", dataSet.Tables[0]));
            report.SetParameters(parameters);
            report.Refresh();
            ReportPrinter.Print(report);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevComponents.DotNetBar.SuperGrid.Style.Background background1 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend backColorBlend1 = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TraceForm));
            this.ButtonSelectDates = new DevComponents.DotNetBar.ButtonX();
            this.dataGV = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.col_Filename = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.col_BookType = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.col_TrackPage = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.col_ItemNo = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.col_ManuLabel = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.col_ModelLabel = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.col_SerialLabel = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.col_CaliberLabel = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.col_DateAquired = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.col_PurchasedFrom = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.col_DateDisposed = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.col_DisposedTo = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.col_Status = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cmbNames = new System.Windows.Forms.ComboBox();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.ButtonPrintPreview = new DevComponents.DotNetBar.ButtonX();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSelectDates
            // 
            this.ButtonSelectDates.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ButtonSelectDates.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.ButtonSelectDates.Location = new System.Drawing.Point(754, 3);
            this.ButtonSelectDates.Name = "buttonSelectDates";
            this.ButtonSelectDates.Size = new System.Drawing.Size(155, 24);
            this.ButtonSelectDates.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ButtonSelectDates.TabIndex = 0;
            this.ButtonSelectDates.Text = "Show Results";
            this.ButtonSelectDates.Click += new System.EventHandler(this.ButtonSelectDates_Click);
            // 
            // dataGV
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.dataGV, 4);
            this.dataGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGV.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dataGV.Location = new System.Drawing.Point(3, 33);
            this.dataGV.Name = "dataGV";
            this.dataGV.PrimaryGrid.ColumnAutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.AllCells;
            this.dataGV.PrimaryGrid.Columns.Add(this.col_Filename);
            this.dataGV.PrimaryGrid.Columns.Add(this.col_BookType);
            this.dataGV.PrimaryGrid.Columns.Add(this.col_TrackPage);
            this.dataGV.PrimaryGrid.Columns.Add(this.col_ItemNo);
            this.dataGV.PrimaryGrid.Columns.Add(this.col_ManuLabel);
            this.dataGV.PrimaryGrid.Columns.Add(this.col_ModelLabel);
            this.dataGV.PrimaryGrid.Columns.Add(this.col_SerialLabel);
            this.dataGV.PrimaryGrid.Columns.Add(this.col_CaliberLabel);
            this.dataGV.PrimaryGrid.Columns.Add(this.col_DateAquired);
            this.dataGV.PrimaryGrid.Columns.Add(this.col_PurchasedFrom);
            this.dataGV.PrimaryGrid.Columns.Add(this.col_DateDisposed);
            this.dataGV.PrimaryGrid.Columns.Add(this.col_DisposedTo);
            this.dataGV.PrimaryGrid.Columns.Add(this.col_Status);
            backColorBlend1.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(255, 255, 255)};
            background1.BackColorBlend = backColorBlend1;
            this.dataGV.PrimaryGrid.DefaultVisualStyles.ColumnHeaderStyles.Default.Background = background1;
            this.dataGV.PrimaryGrid.ReadOnly = true;
            this.dataGV.PrimaryGrid.RowHighlightType = DevComponents.DotNetBar.SuperGrid.RowHighlightType.Full;
            this.dataGV.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Cell;
            this.dataGV.PrimaryGrid.ShowRowGridIndex = false;
            this.dataGV.PrimaryGrid.ShowTreeButtons = true;
            this.dataGV.Size = new System.Drawing.Size(1067, 705);
            this.dataGV.TabIndex = 0;
            this.dataGV.Text = "superGridControl1";
            // 
            // col_Filename
            // 
            this.col_Filename.DataPropertyName = "Filename";
            this.col_Filename.HeaderText = "Filename";
            this.col_Filename.Name = "colFilename";
            this.col_Filename.Visible = false;
            // 
            // col_BookType
            // 
            this.col_BookType.DataPropertyName = "BookType";
            this.col_BookType.HeaderText = "Ellavan Type";
            this.col_BookType.Name = "colBookType";
            // 
            // col_TrackPage
            // 
            this.col_TrackPage.DataPropertyName = "TrackPage";
            this.col_TrackPage.HeaderText = "Page Number";
            this.col_TrackPage.Name = "colTrackPage";
            // 
            // col_ItemNo
            // 
            this.col_ItemNo.DataPropertyName = "Bellow For Specific Result";
            this.col_ItemNo.HeaderText = "Bellow For Specific Result";
            this.col_ItemNo.Name = "colItemNo";
            // 
            // col_ManuLabel
            // 
            this.col_ManuLabel.DataPropertyName = "Label 1";
            this.col_ManuLabel.HeaderText = "Label 1";
            this.col_ManuLabel.Name = "colManuLabel";
            // 
            // col_ModelLabel
            // 
            this.col_ModelLabel.DataPropertyName = "Label 2";
            this.col_ModelLabel.HeaderText = "Label 2";
            this.col_ModelLabel.Name = "colModelLabel";
            // 
            // col_SerialLabel
            // 
            this.col_SerialLabel.DataPropertyName = "SerialLabel";
            this.col_SerialLabel.HeaderText = "Label 3";
            this.col_SerialLabel.Name = "colSerialLabel";
            // 
            // col_CaliberLabel
            // 
            this.col_CaliberLabel.DataPropertyName = "CaliberLabel";
            this.col_CaliberLabel.HeaderText = "Label 4";
            this.col_CaliberLabel.Name = "colCaliberLabel";
            // 
            // col_DateAquired
            // 
            this.col_DateAquired.DataPropertyName = "DateAquired";
            this.col_DateAquired.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDateTimeInputEditControl);
            this.col_DateAquired.HeaderText = "Date Acquired";
            this.col_DateAquired.Name = "colDateAquired";
            // 
            // col_PurchasedFrom
            // 
            this.col_PurchasedFrom.DataPropertyName = "PurchasedFrom";
            this.col_PurchasedFrom.HeaderText = "Purchased From";
            this.col_PurchasedFrom.Name = "colPurchasedFrom";
            // 
            // col_DateDisposed
            // 
            this.col_DateDisposed.DataPropertyName = "DateDisposed";
            this.col_DateDisposed.HeaderText = "Date Disposed";
            this.col_DateDisposed.Name = "colDateDisposed";
            // 
            // col_DisposedTo
            // 
            this.col_DisposedTo.DataPropertyName = "DisposedTo";
            this.col_DisposedTo.HeaderText = "Disposed To";
            this.col_DisposedTo.Name = "colDisposedTo";
            // 
            // colStatus
            // 
            this.col_Status.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.col_Status.DataPropertyName = "Status";
            this.col_Status.HeaderText = "Status";
            this.col_Status.Name = "colStatus";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.Controls.Add(this.ButtonPrintPreview, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.dataGV, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelX1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbNames, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ButtonSelectDates, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1073, 761);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelX1.Location = new System.Drawing.Point(3, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(369, 24);
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "Or Selcet A File From The List To See More Detailed Information:";
            this.labelX1.VerticalAlignment = System.Drawing.StringAlignment.Center;
            // 
            // cmbNames
            // 
            this.cmbNames.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbNames.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbNames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbNames.FormattingEnabled = true;
            this.cmbNames.Location = new System.Drawing.Point(378, 3);
            this.cmbNames.Name = "cmbNames";
            this.cmbNames.Size = new System.Drawing.Size(370, 23);
            this.cmbNames.TabIndex = 3;
            this.cmbNames.SelectedIndexChanged += new System.EventHandler(this.cmbNames_SelectedIndexChanged);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.tableLayoutPanel1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1073, 761);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 7;
            // 
            // ButtonPrintPreview
            // 
            this.ButtonPrintPreview.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ButtonPrintPreview.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.ButtonPrintPreview.Location = new System.Drawing.Point(915, 3);
            this.ButtonPrintPreview.Name = "ButtonPrintPreview";
            this.ButtonPrintPreview.Size = new System.Drawing.Size(155, 24);
            this.ButtonPrintPreview.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ButtonPrintPreview.TabIndex = 6;
            this.ButtonPrintPreview.Text = "Print Preview";
            this.ButtonPrintPreview.Visible = false;
            this.ButtonPrintPreview.Click += new System.EventHandler(this.ButtonPrintPreview_Click);
            // 
            // TraceForm
            // 
            this.AcceptButton = this.ButtonSelectDates;
            this.ClientSize = new System.Drawing.Size(1073, 761);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TraceForm";
            this.ShowInTaskbar = false;
            this.Text = "TraceForm";
            this.Load += new System.EventHandler(this.TraceForm_Load);
            this.Shown += new System.EventHandler(this.TraceForm_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
