namespace TelvoLio.QBCustomer;

partial class ShipToAddress {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
    private DevComponents.DotNetBar.LabelX labelNote;
    private DevComponents.DotNetBar.LabelX labelStreet;
    private DevComponents.DotNetBar.LabelX labelStreet2;
    private DevComponents.DotNetBar.LabelX labelStreet3;
    private DevComponents.DotNetBar.LabelX labelCity;
    private DevComponents.DotNetBar.LabelX labelState;
    private DevComponents.DotNetBar.LabelX labelZip;
    private DevComponents.DotNetBar.LabelX labelCountry;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
    private DevComponents.DotNetBar.ButtonX cancel;
    private DevComponents.DotNetBar.ButtonX save;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelProgress;
    private DevComponents.DotNetBar.LabelX labelProgress;
    private DevComponents.DotNetBar.Controls.CircularProgress circularProgress;
    private System.ComponentModel.BackgroundWorker workerThread;
    private DevComponents.DotNetBar.Controls.TextBoxX textBoxAddressStreet2;
    private DevComponents.DotNetBar.Controls.TextBoxX textBoxAddressStreet3;
    private DevComponents.DotNetBar.Controls.TextBoxX textBoxAddressCity;
    private DevComponents.DotNetBar.Controls.TextBoxX textBoxAddressState;
    private DevComponents.DotNetBar.Controls.TextBoxX textBoxAddressZip;
    private DevComponents.DotNetBar.Controls.TextBoxX textBoxAddressCountry;
    private DevComponents.DotNetBar.Controls.TextBoxX textBoxAddressNote;
    private DevComponents.DotNetBar.LabelX labelBackup;
    private DevComponents.DotNetBar.LabelX labelName;
    public DevComponents.DotNetBar.Controls.TextBoxX textBoxAddressName;
    private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxBackup;
    private DevComponents.DotNetBar.Controls.TextBoxX textBoxAddressStreet;

    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (components != null) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
        labelBackup = new DevComponents.DotNetBar.LabelX();
        labelName = new DevComponents.DotNetBar.LabelX();
        textBoxAddressName = new DevComponents.DotNetBar.Controls.TextBoxX();
        labelStreet = new DevComponents.DotNetBar.LabelX();
        labelStreet2 = new DevComponents.DotNetBar.LabelX();
        labelStreet3 = new DevComponents.DotNetBar.LabelX();
        labelCity = new DevComponents.DotNetBar.LabelX();
        labelState = new DevComponents.DotNetBar.LabelX();
        labelZip = new DevComponents.DotNetBar.LabelX();
        labelCountry = new DevComponents.DotNetBar.LabelX();
        labelNote = new DevComponents.DotNetBar.LabelX();
        tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
        cancel = new DevComponents.DotNetBar.ButtonX();
        save = new DevComponents.DotNetBar.ButtonX();
        textBoxAddressStreet = new DevComponents.DotNetBar.Controls.TextBoxX();
        textBoxAddressStreet2 = new DevComponents.DotNetBar.Controls.TextBoxX();
        textBoxAddressStreet3 = new DevComponents.DotNetBar.Controls.TextBoxX();
        textBoxAddressCity = new DevComponents.DotNetBar.Controls.TextBoxX();
        textBoxAddressState = new DevComponents.DotNetBar.Controls.TextBoxX();
        textBoxAddressZip = new DevComponents.DotNetBar.Controls.TextBoxX();
        textBoxAddressCountry = new DevComponents.DotNetBar.Controls.TextBoxX();
        textBoxAddressNote = new DevComponents.DotNetBar.Controls.TextBoxX();
        tableLayoutPanelProgress = new System.Windows.Forms.TableLayoutPanel();
        labelProgress = new DevComponents.DotNetBar.LabelX();
        circularProgress = new DevComponents.DotNetBar.Controls.CircularProgress();
        checkBoxBackup = new DevComponents.DotNetBar.Controls.CheckBoxX();
        workerThread = new System.ComponentModel.BackgroundWorker();
        tableLayoutPanelMain.SuspendLayout();
        tableLayoutPanelButtons.SuspendLayout();
        tableLayoutPanelProgress.SuspendLayout();
        SuspendLayout();
        //
        // tableLayoutPanelMain
        //
        tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
        tableLayoutPanelMain.ColumnCount = 2;
        tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
        tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
        tableLayoutPanelMain.Controls.Add(labelBackup, 0, 9);
        tableLayoutPanelMain.Controls.Add(labelName, 0, 0);
        tableLayoutPanelMain.Controls.Add(textBoxAddressName, 1, 0);
        tableLayoutPanelMain.Controls.Add(labelStreet, 0, 1);
        tableLayoutPanelMain.Controls.Add(labelStreet2, 0, 2);
        tableLayoutPanelMain.Controls.Add(labelStreet3, 0, 3);
        tableLayoutPanelMain.Controls.Add(labelCity, 0, 4);
        tableLayoutPanelMain.Controls.Add(labelState, 0, 5);
        tableLayoutPanelMain.Controls.Add(labelZip, 0, 6);
        tableLayoutPanelMain.Controls.Add(labelCountry, 0, 7);
        tableLayoutPanelMain.Controls.Add(labelNote, 0, 8);
        tableLayoutPanelMain.Controls.Add(tableLayoutPanelButtons, 0, 11);
        tableLayoutPanelMain.Controls.Add(textBoxAddressStreet, 1, 1);
        tableLayoutPanelMain.Controls.Add(textBoxAddressStreet2, 1, 2);
        tableLayoutPanelMain.Controls.Add(textBoxAddressStreet3, 1, 3);
        tableLayoutPanelMain.Controls.Add(textBoxAddressCity, 1, 4);
        tableLayoutPanelMain.Controls.Add(textBoxAddressState, 1, 5);
        tableLayoutPanelMain.Controls.Add(textBoxAddressZip, 1, 6);
        tableLayoutPanelMain.Controls.Add(textBoxAddressCountry, 1, 7);
        tableLayoutPanelMain.Controls.Add(textBoxAddressNote, 1, 8);
        tableLayoutPanelMain.Controls.Add(tableLayoutPanelProgress, 0, 12);
        tableLayoutPanelMain.Controls.Add(checkBoxBackup, 1, 9);
        tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanelMain.Name = "tableLayoutPanelMain";
        tableLayoutPanelMain.RowCount = 13;
        tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
        tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
        tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
        tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
        tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
        tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
        tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
        tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
        tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
        tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
        tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
        tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
        tableLayoutPanelMain.Size = new System.Drawing.Size(384, 361);
        tableLayoutPanelMain.TabIndex = 0;
        //
        // labelBackup
        //
        labelBackup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        labelBackup.Dock = System.Windows.Forms.DockStyle.Fill;
        labelBackup.Location = new System.Drawing.Point(3, 237);
        labelBackup.Name = "labelBackup";
        labelBackup.Size = new System.Drawing.Size(109, 20);
        labelBackup.TabIndex = 18;
        labelBackup.Text = "Backup:";
        //
        // labelName
        //
        labelName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        labelName.Dock = System.Windows.Forms.DockStyle.Fill;
        labelName.Location = new System.Drawing.Point(3, 3);
        labelName.Name = "labelName";
        labelName.Size = new System.Drawing.Size(109, 20);
        labelName.TabIndex = 0;
        labelName.Text = "Location Name:";
        labelName.TextAlignment = System.Drawing.StringAlignment.Far;
        //
        // textBoxAddressName
        //
        textBoxAddressName.Border.Class = "TextBoxBorder";
        textBoxAddressName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        textBoxAddressName.Dock = System.Windows.Forms.DockStyle.Fill;
        textBoxAddressName.Location = new System.Drawing.Point(118, 3);
        textBoxAddressName.MaxLength = 41;
        textBoxAddressName.Name = "textBoxAddressName";
        textBoxAddressName.PreventEnterBeep = true;
        textBoxAddressName.Size = new System.Drawing.Size(263, 20);
        textBoxAddressName.TabIndex = 1;
        //
        // labelStreet
        //
        labelStreet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        labelStreet.Dock = System.Windows.Forms.DockStyle.Fill;
        labelStreet.Location = new System.Drawing.Point(3, 29);
        labelStreet.Name = "labelStreet";
        labelStreet.Size = new System.Drawing.Size(109, 20);
        labelStreet.TabIndex = 2;
        labelStreet.Text = "Address 1:";
        labelStreet.TextAlignment = System.Drawing.StringAlignment.Far;
        //
        // labelStreet2
        //
        labelStreet2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        labelStreet2.Dock = System.Windows.Forms.DockStyle.Fill;
        labelStreet2.Location = new System.Drawing.Point(3, 55);
        labelStreet2.Name = "labelStreet2";
        labelStreet2.Size = new System.Drawing.Size(109, 20);
        labelStreet2.TabIndex = 4;
        labelStreet2.Text = "Address 2:";
        labelStreet2.TextAlignment = System.Drawing.StringAlignment.Far;
        //
        // labelStreet3
        //
        labelStreet3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        labelStreet3.Dock = System.Windows.Forms.DockStyle.Fill;
        labelStreet3.Location = new System.Drawing.Point(3, 81);
        labelStreet3.Name = "labelStreet3";
        labelStreet3.Size = new System.Drawing.Size(109, 20);
        labelStreet3.TabIndex = 6;
        labelStreet3.Text = "Address 3:";
        labelStreet3.TextAlignment = System.Drawing.StringAlignment.Far;
        //
        // labelCity
        //
        labelCity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        labelCity.Dock = System.Windows.Forms.DockStyle.Fill;
        labelCity.Location = new System.Drawing.Point(3, 107);
        labelCity.Name = "labelCity";
        labelCity.Size = new System.Drawing.Size(109, 20);
        labelCity.TabIndex = 8;
        labelCity.Text = "City:";
        labelCity.TextAlignment = System.Drawing.StringAlignment.Far;
        //
        // labelState
        //
        labelState.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        labelState.Dock = System.Windows.Forms.DockStyle.Fill;
        labelState.Location = new System.Drawing.Point(3, 133);
        labelState.Name = "labelState";
        labelState.Size = new System.Drawing.Size(109, 20);
        labelState.TabIndex = 10;
        labelState.Text = "State:";
        labelState.TextAlignment = System.Drawing.StringAlignment.Far;
        //
        // labelZip
        //
        labelZip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        labelZip.Dock = System.Windows.Forms.DockStyle.Fill;
        labelZip.Location = new System.Drawing.Point(3, 159);
        labelZip.Name = "labelZip";
        labelZip.Size = new System.Drawing.Size(109, 20);
        labelZip.TabIndex = 12;
        labelZip.Text = "Zip:";
        labelZip.TextAlignment = System.Drawing.StringAlignment.Far;
        //
        // labelCountry
        //
        labelCountry.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        labelCountry.Dock = System.Windows.Forms.DockStyle.Fill;
        labelCountry.Location = new System.Drawing.Point(3, 185);
        labelCountry.Name = "labelCountry";
        labelCountry.Size = new System.Drawing.Size(109, 20);
        labelCountry.TabIndex = 14;
        labelCountry.Text = "Country:";
        labelCountry.TextAlignment = System.Drawing.StringAlignment.Far;
        //
        // labelNote
        //
        labelNote.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        labelNote.Dock = System.Windows.Forms.DockStyle.Fill;
        labelNote.Location = new System.Drawing.Point(3, 211);
        labelNote.Name = "labelNote";
        labelNote.Size = new System.Drawing.Size(109, 20);
        labelNote.TabIndex = 16;
        labelNote.Text = "Note:";
        labelNote.TextAlignment = System.Drawing.StringAlignment.Far;
        //
        // tableLayoutPanelButtons
        //
        tableLayoutPanelButtons.ColumnCount = 2;
        tableLayoutPanelMain.SetColumnSpan(tableLayoutPanelButtons, 2);
        tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tableLayoutPanelButtons.Controls.Add(cancel, 0, 0);
        tableLayoutPanelButtons.Controls.Add(save, 1, 0);
        tableLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanelButtons.Location = new System.Drawing.Point(0, 271);
        tableLayoutPanelButtons.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
        tableLayoutPanelButtons.RowCount = 1;
        tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanelButtons.Size = new System.Drawing.Size(384, 40);
        tableLayoutPanelButtons.TabIndex = 21;
        //
        // cancel
        //
        cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
        cancel.Dock = System.Windows.Forms.DockStyle.Fill;
        cancel.Location = new System.Drawing.Point(3, 3);
        cancel.Name = "cancel";
        cancel.Size = new System.Drawing.Size(186, 34);
        cancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
        cancel.TabIndex = 1;
        cancel.Text = "Cancel";
        cancel.Tooltip = "Close without saving";
        cancel.Click += new System.EventHandler(Cancel_Click);
        //
        // save
        //
        save.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        save.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
        save.Dock = System.Windows.Forms.DockStyle.Fill;
        save.Location = new System.Drawing.Point(195, 3);
        save.Name = "save";
        save.Size = new System.Drawing.Size(186, 34);
        save.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
        save.TabIndex = 0;
        save.Text = "Save";
        save.Tooltip = "Save this location";
        save.Click += new System.EventHandler(Save_Click);
        //
        // textBoxAddressStreet
        //
        textBoxAddressStreet.Border.Class = "TextBoxBorder";
        textBoxAddressStreet.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        textBoxAddressStreet.Dock = System.Windows.Forms.DockStyle.Fill;
        textBoxAddressStreet.Location = new System.Drawing.Point(118, 29);
        textBoxAddressStreet.MaxLength = 41;
        textBoxAddressStreet.Name = "textBoxAddressStreet";
        textBoxAddressStreet.PreventEnterBeep = true;
        textBoxAddressStreet.Size = new System.Drawing.Size(263, 20);
        textBoxAddressStreet.TabIndex = 3;
        //
        // textBoxAddressStreet2
        //
        textBoxAddressStreet2.Border.Class = "TextBoxBorder";
        textBoxAddressStreet2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        textBoxAddressStreet2.Dock = System.Windows.Forms.DockStyle.Fill;
        textBoxAddressStreet2.Location = new System.Drawing.Point(118, 55);
        textBoxAddressStreet2.MaxLength = 41;
        textBoxAddressStreet2.Name = "textBoxAddressStreet2";
        textBoxAddressStreet2.PreventEnterBeep = true;
        textBoxAddressStreet2.Size = new System.Drawing.Size(263, 20);
        textBoxAddressStreet2.TabIndex = 5;
        //
        // textBoxAddressStreet3
        //
        textBoxAddressStreet3.Border.Class = "TextBoxBorder";
        textBoxAddressStreet3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        textBoxAddressStreet3.Dock = System.Windows.Forms.DockStyle.Fill;
        textBoxAddressStreet3.Location = new System.Drawing.Point(118, 81);
        textBoxAddressStreet3.MaxLength = 41;
        textBoxAddressStreet3.Name = "textBoxAddressStreet3";
        textBoxAddressStreet3.PreventEnterBeep = true;
        textBoxAddressStreet3.Size = new System.Drawing.Size(263, 20);
        textBoxAddressStreet3.TabIndex = 7;
        //
        // textBoxAddressCity
        //
        textBoxAddressCity.Border.Class = "TextBoxBorder";
        textBoxAddressCity.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        textBoxAddressCity.Dock = System.Windows.Forms.DockStyle.Fill;
        textBoxAddressCity.Location = new System.Drawing.Point(118, 107);
        textBoxAddressCity.MaxLength = 31;
        textBoxAddressCity.Name = "textBoxAddressCity";
        textBoxAddressCity.PreventEnterBeep = true;
        textBoxAddressCity.Size = new System.Drawing.Size(263, 20);
        textBoxAddressCity.TabIndex = 9;
        //
        // textBoxAddressState
        //
        textBoxAddressState.Border.Class = "TextBoxBorder";
        textBoxAddressState.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        textBoxAddressState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        textBoxAddressState.Dock = System.Windows.Forms.DockStyle.Fill;
        textBoxAddressState.Location = new System.Drawing.Point(118, 133);
        textBoxAddressState.MaxLength = 21;
        textBoxAddressState.Name = "textBoxAddressState";
        textBoxAddressState.PreventEnterBeep = true;
        textBoxAddressState.Size = new System.Drawing.Size(263, 20);
        textBoxAddressState.TabIndex = 11;
        textBoxAddressState.WatermarkText = "ST";
        //
        // textBoxAddressZip
        //
        textBoxAddressZip.Border.Class = "TextBoxBorder";
        textBoxAddressZip.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        textBoxAddressZip.Dock = System.Windows.Forms.DockStyle.Fill;
        textBoxAddressZip.Location = new System.Drawing.Point(118, 159);
        textBoxAddressZip.MaxLength = 13;
        textBoxAddressZip.Name = "textBoxAddressZip";
        textBoxAddressZip.PreventEnterBeep = true;
        textBoxAddressZip.Size = new System.Drawing.Size(263, 20);
        textBoxAddressZip.TabIndex = 13;
        //
        // textBoxAddressCountry
        //
        textBoxAddressCountry.Border.Class = "TextBoxBorder";
        textBoxAddressCountry.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        textBoxAddressCountry.Dock = System.Windows.Forms.DockStyle.Fill;
        textBoxAddressCountry.Location = new System.Drawing.Point(118, 185);
        textBoxAddressCountry.MaxLength = 31;
        textBoxAddressCountry.Name = "textBoxAddressCountry";
        textBoxAddressCountry.PreventEnterBeep = true;
        textBoxAddressCountry.Size = new System.Drawing.Size(263, 20);
        textBoxAddressCountry.TabIndex = 15;
        //
        // textBoxAddressNote
        //
        textBoxAddressNote.Border.Class = "TextBoxBorder";
        textBoxAddressNote.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        textBoxAddressNote.Dock = System.Windows.Forms.DockStyle.Fill;
        textBoxAddressNote.Location = new System.Drawing.Point(118, 211);
        textBoxAddressNote.MaxLength = 41;
        textBoxAddressNote.Name = "textBoxAddressNote";
        textBoxAddressNote.PreventEnterBeep = true;
        textBoxAddressNote.Size = new System.Drawing.Size(263, 20);
        textBoxAddressNote.TabIndex = 17;
        //
        // tableLayoutPanelProgress
        //
        tableLayoutPanelProgress.ColumnCount = 2;
        tableLayoutPanelMain.SetColumnSpan(tableLayoutPanelProgress, 2);
        tableLayoutPanelProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanelProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
        tableLayoutPanelProgress.Controls.Add(labelProgress, 0, 0);
        tableLayoutPanelProgress.Controls.Add(circularProgress, 1, 0);
        tableLayoutPanelProgress.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanelProgress.Location = new System.Drawing.Point(0, 311);
        tableLayoutPanelProgress.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutPanelProgress.Name = "tableLayoutPanelProgress";
        tableLayoutPanelProgress.RowCount = 1;
        tableLayoutPanelProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanelProgress.Size = new System.Drawing.Size(384, 50);
        tableLayoutPanelProgress.TabIndex = 22;
        //
        // labelProgress
        //
        labelProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        labelProgress.Dock = System.Windows.Forms.DockStyle.Fill;
        labelProgress.Location = new System.Drawing.Point(10, 3);
        labelProgress.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
        labelProgress.Name = "labelProgress";
        labelProgress.Size = new System.Drawing.Size(318, 44);
        labelProgress.TabIndex = 0;
        labelProgress.Text = "Saving location, please wait...";
        labelProgress.TextAlignment = System.Drawing.StringAlignment.Far;
        //
        // circularProgress
        //
        circularProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        circularProgress.Dock = System.Windows.Forms.DockStyle.Fill;
        circularProgress.Location = new System.Drawing.Point(334, 3);
        circularProgress.Margin = new System.Windows.Forms.Padding(3);
        circularProgress.Name = "circularProgress";
        circularProgress.ProgressColor = System.Drawing.Color.DodgerBlue;
        circularProgress.Size = new System.Drawing.Size(47, 44);
        circularProgress.SpokeColor = System.Drawing.Color.Silver;
        circularProgress.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
        circularProgress.TabIndex = 1;
        //
        // checkBoxBackup
        //
        checkBoxBackup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        checkBoxBackup.CheckSignSize = new System.Drawing.Size(16, 16);
        checkBoxBackup.Dock = System.Windows.Forms.DockStyle.Fill;
        checkBoxBackup.Location = new System.Drawing.Point(118, 237);
        checkBoxBackup.Name = "checkBoxBackup";
        checkBoxBackup.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        checkBoxBackup.Size = new System.Drawing.Size(263, 20);
        checkBoxBackup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
        checkBoxBackup.TabIndex = 19;
        //
        // workerThread
        //
        workerThread.WorkerReportsProgress = true;
        workerThread.DoWork += new System.ComponentModel.DoWorkEventHandler(WorkerThread_DoWork);
        workerThread.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(WorkerThread_ProgressChanged);
        workerThread.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(WorkerThread_RunWorkerCompleted);
        //
        // ShipToAddress
        //
        ClientSize = new System.Drawing.Size(384, 361);
        ControlBox = false;
        Controls.Add(tableLayoutPanelMain);
        DoubleBuffered = true;
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        Name = "ShipToAddress";
        ShowIcon = false;
        SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "Ship To Address";
        Load += new System.EventHandler(ShipToAddress_Load);
        HelpRequested += new System.Windows.Forms.HelpEventHandler(ShipToAddress_HelpRequested);
        tableLayoutPanelMain.ResumeLayout(false);
        tableLayoutPanelButtons.ResumeLayout(false);
        tableLayoutPanelProgress.ResumeLayout(false);
        ResumeLayout(false);
    }
}
