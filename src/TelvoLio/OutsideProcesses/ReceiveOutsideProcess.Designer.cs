// Designer part of ReceiveOutsideProcess: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.OutsideProcesses
{
    partial class ReceiveOutsideProcess
    {
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.OkButton = new global::DevComponents.DotNetBar.ButtonX();
            this.CancelButton = new global::DevComponents.DotNetBar.ButtonX();
            this.dateInput = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.DateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.OptionsPanel = new global::DevComponents.DotNetBar.Controls.GroupPanel();
            this.OspComboBox = new global::TelvoLio.ManControls.ComboBoxOSP();
            this.OptionAllRadio = new global::System.Windows.Forms.RadioButton();
            this.OptionGroupRadio = new global::System.Windows.Forms.RadioButton();
            this.OptionSingleRadio = new global::System.Windows.Forms.RadioButton();
            this.OptionPairRadio = new global::System.Windows.Forms.RadioButton();
            this.OptionCustomRadio = new global::System.Windows.Forms.RadioButton();
            this.ActiveLabel = new global::DevComponents.DotNetBar.LabelX();
            this.AutoCheckBox = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.Highlighter = new global::DevComponents.DotNetBar.Validator.Highlighter(this.components);
            this.RecordGrid = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ColumnText01 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText02 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText03 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText04 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText05 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText06 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText07 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText08 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText09 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText10 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText11 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText12 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText13 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText14 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText15 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFlag01 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnFlag02 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnFlag03 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnText16 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText17 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFlag04 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnText18 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText19 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText20 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText21 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText22 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText23 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText24 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText25 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText26 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText27 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText28 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText29 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText30 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText31 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText32 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText33 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText34 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText35 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFlag05 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnFlag06 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnFlag07 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RefreshTimer = new global::System.Windows.Forms.Timer(this.components);
            this.TitleBox = new global::TelvoLio.Controls.TextBoxBase();
            this.MainLayout = new global::System.Windows.Forms.TableLayoutPanel();
            this.ButtonPanel = new global::System.Windows.Forms.Panel();
            this.FooterLayout = new global::System.Windows.Forms.TableLayoutPanel();
            this.InputBox1 = new global::TelvoLio.Controls.TextBoxBase();
            this.InputBox2 = new global::TelvoLio.Controls.TextBoxBase();
            this.InputBox3 = new global::TelvoLio.Controls.TextBoxBase();
            this.InputBox4 = new global::TelvoLio.Controls.TextBoxBase();
            this.InputBox5 = new global::TelvoLio.Controls.TextBoxBase();
            this.InputBox6 = new global::TelvoLio.Controls.TextBoxBase();
            this.InputBox7 = new global::TelvoLio.Controls.TextBoxBase();
            this.ExtraButton1 = new global::DevComponents.DotNetBar.ButtonX();
            this.ExtraButton2 = new global::DevComponents.DotNetBar.ButtonX();
            this.OptionNoneRadio = new global::System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            this.RecordGrid.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.ColumnText01, this.ColumnText02, this.ColumnText03, this.ColumnText04, this.ColumnText05, this.ColumnText06, this.ColumnText07, this.ColumnText08, this.ColumnText09, this.ColumnText10, this.ColumnText11, this.ColumnText12, this.ColumnText13, this.ColumnText14, this.ColumnText15, this.ColumnFlag01, this.ColumnFlag02, this.ColumnFlag03, this.ColumnText16, this.ColumnText17, this.ColumnFlag04, this.ColumnText18, this.ColumnText19, this.ColumnText20, this.ColumnText21, this.ColumnText22, this.ColumnText23, this.ColumnText24, this.ColumnText25, this.ColumnText26, this.ColumnText27, this.ColumnText28, this.ColumnText29, this.ColumnText30, this.ColumnText31, this.ColumnText32, this.ColumnText33, this.ColumnText34, this.ColumnText35, this.ColumnFlag05, this.ColumnFlag06, this.ColumnFlag07 });
            // OkButton
            this.OkButton.Name = "OkButton";
            this.OkButton.Text = "Ok";
            // CancelButton
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Text = "Cancel";
            // dateInput
            this.dateInput.Name = "dateInput";
            // DateLabel
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Text = "Date";
            // OptionsPanel
            this.OptionsPanel.Name = "OptionsPanel";
            this.OptionsPanel.Text = "Options";
            // OspComboBox
            this.OspComboBox.Name = "OspComboBox";
            // OptionAllRadio
            this.OptionAllRadio.Name = "OptionAllRadio";
            this.OptionAllRadio.Text = "Option All";
            // OptionGroupRadio
            this.OptionGroupRadio.Name = "OptionGroupRadio";
            this.OptionGroupRadio.Text = "Option Group";
            // OptionSingleRadio
            this.OptionSingleRadio.Name = "OptionSingleRadio";
            this.OptionSingleRadio.Text = "Option Single";
            // OptionPairRadio
            this.OptionPairRadio.Name = "OptionPairRadio";
            this.OptionPairRadio.Text = "Option Pair";
            // OptionCustomRadio
            this.OptionCustomRadio.Name = "OptionCustomRadio";
            this.OptionCustomRadio.Text = "Option Custom";
            // ActiveLabel
            this.ActiveLabel.Name = "ActiveLabel";
            this.ActiveLabel.Text = "Active";
            // AutoCheckBox
            this.AutoCheckBox.Name = "AutoCheckBox";
            this.AutoCheckBox.Text = "Auto";
            // Highlighter
            // RecordGrid
            this.RecordGrid.Name = "RecordGrid";
            // ColumnText01
            this.ColumnText01.Name = "ColumnText01";
            this.ColumnText01.HeaderText = "Umn Text 01";
            // ColumnText02
            this.ColumnText02.Name = "ColumnText02";
            this.ColumnText02.HeaderText = "Umn Text 02";
            // ColumnText03
            this.ColumnText03.Name = "ColumnText03";
            this.ColumnText03.HeaderText = "Umn Text 03";
            // ColumnText04
            this.ColumnText04.Name = "ColumnText04";
            this.ColumnText04.HeaderText = "Umn Text 04";
            // ColumnText05
            this.ColumnText05.Name = "ColumnText05";
            this.ColumnText05.HeaderText = "Umn Text 05";
            // ColumnText06
            this.ColumnText06.Name = "ColumnText06";
            this.ColumnText06.HeaderText = "Umn Text 06";
            // ColumnText07
            this.ColumnText07.Name = "ColumnText07";
            this.ColumnText07.HeaderText = "Umn Text 07";
            // ColumnText08
            this.ColumnText08.Name = "ColumnText08";
            this.ColumnText08.HeaderText = "Umn Text 08";
            // ColumnText09
            this.ColumnText09.Name = "ColumnText09";
            this.ColumnText09.HeaderText = "Umn Text 09";
            // ColumnText10
            this.ColumnText10.Name = "ColumnText10";
            this.ColumnText10.HeaderText = "Umn Text 10";
            // ColumnText11
            this.ColumnText11.Name = "ColumnText11";
            this.ColumnText11.HeaderText = "Umn Text 11";
            // ColumnText12
            this.ColumnText12.Name = "ColumnText12";
            this.ColumnText12.HeaderText = "Umn Text 12";
            // ColumnText13
            this.ColumnText13.Name = "ColumnText13";
            this.ColumnText13.HeaderText = "Umn Text 13";
            // ColumnText14
            this.ColumnText14.Name = "ColumnText14";
            this.ColumnText14.HeaderText = "Umn Text 14";
            // ColumnText15
            this.ColumnText15.Name = "ColumnText15";
            this.ColumnText15.HeaderText = "Umn Text 15";
            // ColumnFlag01
            this.ColumnFlag01.Name = "ColumnFlag01";
            this.ColumnFlag01.HeaderText = "Umn Flag 01";
            // ColumnFlag02
            this.ColumnFlag02.Name = "ColumnFlag02";
            this.ColumnFlag02.HeaderText = "Umn Flag 02";
            // ColumnFlag03
            this.ColumnFlag03.Name = "ColumnFlag03";
            this.ColumnFlag03.HeaderText = "Umn Flag 03";
            // ColumnText16
            this.ColumnText16.Name = "ColumnText16";
            this.ColumnText16.HeaderText = "Umn Text 16";
            // ColumnText17
            this.ColumnText17.Name = "ColumnText17";
            this.ColumnText17.HeaderText = "Umn Text 17";
            // ColumnFlag04
            this.ColumnFlag04.Name = "ColumnFlag04";
            this.ColumnFlag04.HeaderText = "Umn Flag 04";
            // ColumnText18
            this.ColumnText18.Name = "ColumnText18";
            this.ColumnText18.HeaderText = "Umn Text 18";
            // ColumnText19
            this.ColumnText19.Name = "ColumnText19";
            this.ColumnText19.HeaderText = "Umn Text 19";
            // ColumnText20
            this.ColumnText20.Name = "ColumnText20";
            this.ColumnText20.HeaderText = "Umn Text 20";
            // ColumnText21
            this.ColumnText21.Name = "ColumnText21";
            this.ColumnText21.HeaderText = "Umn Text 21";
            // ColumnText22
            this.ColumnText22.Name = "ColumnText22";
            this.ColumnText22.HeaderText = "Umn Text 22";
            // ColumnText23
            this.ColumnText23.Name = "ColumnText23";
            this.ColumnText23.HeaderText = "Umn Text 23";
            // ColumnText24
            this.ColumnText24.Name = "ColumnText24";
            this.ColumnText24.HeaderText = "Umn Text 24";
            // ColumnText25
            this.ColumnText25.Name = "ColumnText25";
            this.ColumnText25.HeaderText = "Umn Text 25";
            // ColumnText26
            this.ColumnText26.Name = "ColumnText26";
            this.ColumnText26.HeaderText = "Umn Text 26";
            // ColumnText27
            this.ColumnText27.Name = "ColumnText27";
            this.ColumnText27.HeaderText = "Umn Text 27";
            // ColumnText28
            this.ColumnText28.Name = "ColumnText28";
            this.ColumnText28.HeaderText = "Umn Text 28";
            // ColumnText29
            this.ColumnText29.Name = "ColumnText29";
            this.ColumnText29.HeaderText = "Umn Text 29";
            // ColumnText30
            this.ColumnText30.Name = "ColumnText30";
            this.ColumnText30.HeaderText = "Umn Text 30";
            // ColumnText31
            this.ColumnText31.Name = "ColumnText31";
            this.ColumnText31.HeaderText = "Umn Text 31";
            // ColumnText32
            this.ColumnText32.Name = "ColumnText32";
            this.ColumnText32.HeaderText = "Umn Text 32";
            // ColumnText33
            this.ColumnText33.Name = "ColumnText33";
            this.ColumnText33.HeaderText = "Umn Text 33";
            // ColumnText34
            this.ColumnText34.Name = "ColumnText34";
            this.ColumnText34.HeaderText = "Umn Text 34";
            // ColumnText35
            this.ColumnText35.Name = "ColumnText35";
            this.ColumnText35.HeaderText = "Umn Text 35";
            // ColumnFlag05
            this.ColumnFlag05.Name = "ColumnFlag05";
            this.ColumnFlag05.HeaderText = "Umn Flag 05";
            // ColumnFlag06
            this.ColumnFlag06.Name = "ColumnFlag06";
            this.ColumnFlag06.HeaderText = "Umn Flag 06";
            // ColumnFlag07
            this.ColumnFlag07.Name = "ColumnFlag07";
            this.ColumnFlag07.HeaderText = "Umn Flag 07";
            // RefreshTimer
            // TitleBox
            this.TitleBox.Name = "TitleBox";
            // MainLayout
            this.MainLayout.Name = "MainLayout";
            // ButtonPanel
            this.ButtonPanel.Name = "ButtonPanel";
            // FooterLayout
            this.FooterLayout.Name = "FooterLayout";
            // InputBox1
            this.InputBox1.Name = "InputBox1";
            // InputBox2
            this.InputBox2.Name = "InputBox2";
            // InputBox3
            this.InputBox3.Name = "InputBox3";
            // InputBox4
            this.InputBox4.Name = "InputBox4";
            // InputBox5
            this.InputBox5.Name = "InputBox5";
            // InputBox6
            this.InputBox6.Name = "InputBox6";
            // InputBox7
            this.InputBox7.Name = "InputBox7";
            // ExtraButton1
            this.ExtraButton1.Name = "ExtraButton1";
            this.ExtraButton1.Text = "Scan";
            // ExtraButton2
            this.ExtraButton2.Name = "ExtraButton2";
            this.ExtraButton2.Text = "Clear";
            // OptionNoneRadio
            this.OptionNoneRadio.Name = "OptionNoneRadio";
            this.OptionNoneRadio.Text = "Option None";
            // FooterLayout: holds InputBox1, InputBox2, InputBox3, InputBox4, InputBox5, InputBox6, InputBox7
            this.InputBox1.Size = new global::System.Drawing.Size(200, 23);
            this.InputBox2.Size = new global::System.Drawing.Size(200, 23);
            this.InputBox3.Size = new global::System.Drawing.Size(200, 23);
            this.InputBox4.Size = new global::System.Drawing.Size(200, 23);
            this.InputBox5.Size = new global::System.Drawing.Size(200, 23);
            this.InputBox6.Size = new global::System.Drawing.Size(200, 23);
            this.InputBox7.Size = new global::System.Drawing.Size(200, 23);
            this.FooterLayout.ColumnCount = 2;
            this.FooterLayout.Controls.Add(this.InputBox1);
            this.FooterLayout.Controls.Add(this.InputBox2);
            this.FooterLayout.Controls.Add(this.InputBox3);
            this.FooterLayout.Controls.Add(this.InputBox4);
            this.FooterLayout.Controls.Add(this.InputBox5);
            this.FooterLayout.Controls.Add(this.InputBox6);
            this.FooterLayout.Controls.Add(this.InputBox7);
            this.OkButton.Location = new global::System.Drawing.Point(12, 12);
            this.OkButton.Size = new global::System.Drawing.Size(110, 28);
            this.CancelButton.Location = new global::System.Drawing.Point(128, 12);
            this.CancelButton.Size = new global::System.Drawing.Size(110, 28);
            this.dateInput.Location = new global::System.Drawing.Point(244, 12);
            this.dateInput.Size = new global::System.Drawing.Size(200, 23);
            this.DateLabel.Location = new global::System.Drawing.Point(450, 12);
            this.DateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.OptionsPanel.Location = new global::System.Drawing.Point(12, 46);
            this.OptionsPanel.Size = new global::System.Drawing.Size(380, 60);
            this.OspComboBox.Location = new global::System.Drawing.Point(398, 46);
            this.OspComboBox.Size = new global::System.Drawing.Size(200, 23);
            this.OptionAllRadio.Location = new global::System.Drawing.Point(604, 46);
            this.OptionAllRadio.Size = new global::System.Drawing.Size(110, 28);
            this.OptionGroupRadio.Location = new global::System.Drawing.Point(12, 112);
            this.OptionGroupRadio.Size = new global::System.Drawing.Size(110, 28);
            this.OptionSingleRadio.Location = new global::System.Drawing.Point(128, 112);
            this.OptionSingleRadio.Size = new global::System.Drawing.Size(110, 28);
            this.OptionPairRadio.Location = new global::System.Drawing.Point(244, 112);
            this.OptionPairRadio.Size = new global::System.Drawing.Size(110, 28);
            this.OptionCustomRadio.Location = new global::System.Drawing.Point(360, 112);
            this.OptionCustomRadio.Size = new global::System.Drawing.Size(110, 28);
            this.ActiveLabel.Location = new global::System.Drawing.Point(476, 112);
            this.ActiveLabel.Size = new global::System.Drawing.Size(160, 23);
            this.AutoCheckBox.Location = new global::System.Drawing.Point(642, 112);
            this.AutoCheckBox.Size = new global::System.Drawing.Size(110, 28);
            this.RecordGrid.Location = new global::System.Drawing.Point(12, 146);
            this.RecordGrid.Size = new global::System.Drawing.Size(796, 220);
            this.TitleBox.Location = new global::System.Drawing.Point(12, 372);
            this.TitleBox.Size = new global::System.Drawing.Size(200, 23);
            this.MainLayout.Location = new global::System.Drawing.Point(218, 372);
            this.MainLayout.Size = new global::System.Drawing.Size(380, 60);
            this.ButtonPanel.Location = new global::System.Drawing.Point(12, 438);
            this.ButtonPanel.Size = new global::System.Drawing.Size(380, 60);
            this.FooterLayout.Location = new global::System.Drawing.Point(12, 504);
            this.FooterLayout.Size = new global::System.Drawing.Size(796, 134);
            this.ExtraButton1.Location = new global::System.Drawing.Point(12, 644);
            this.ExtraButton1.Size = new global::System.Drawing.Size(110, 28);
            this.ExtraButton2.Location = new global::System.Drawing.Point(128, 644);
            this.ExtraButton2.Size = new global::System.Drawing.Size(110, 28);
            this.OptionNoneRadio.Location = new global::System.Drawing.Point(244, 644);
            this.OptionNoneRadio.Size = new global::System.Drawing.Size(110, 28);
            this.OptionAllRadio.CheckedChanged += new global::System.EventHandler(this.OnOptionAllChecked);
            this.OptionCustomRadio.CheckedChanged += new global::System.EventHandler(this.OnOptionCustomChecked);
            this.OptionPairRadio.CheckedChanged += new global::System.EventHandler(this.OnOptionPairChecked);
            this.OptionSingleRadio.CheckedChanged += new global::System.EventHandler(this.OnOptionSingleChecked);
            this.OptionGroupRadio.CheckedChanged += new global::System.EventHandler(this.OnOptionGroupChecked);
            this.OptionNoneRadio.CheckedChanged += new global::System.EventHandler(this.OnOptionNoneChecked);
            this.CancelButton.Click += new global::System.EventHandler(this.OnCancelClicked);
            this.OkButton.Click += new global::System.EventHandler(this.ShowExportAlert);
            this.Load += new global::System.EventHandler(this.RegisterOpenForm);
            this.InputBox1.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBox);
            this.InputBox1.ButtonCustom.Visible = true;
            this.InputBox1.TextChanged += new global::System.EventHandler(this.BuildInputSummary);
            this.InputBox2.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBox);
            this.InputBox2.ButtonCustom.Visible = true;
            this.InputBox2.TextChanged += new global::System.EventHandler(this.BuildInputSummary);
            this.InputBox3.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBox);
            this.InputBox3.ButtonCustom.Visible = true;
            this.InputBox3.TextChanged += new global::System.EventHandler(this.BuildInputSummary);
            this.InputBox4.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBox);
            this.InputBox4.ButtonCustom.Visible = true;
            this.InputBox4.TextChanged += new global::System.EventHandler(this.BuildInputSummary);
            this.InputBox5.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBox);
            this.InputBox5.ButtonCustom.Visible = true;
            this.InputBox5.TextChanged += new global::System.EventHandler(this.BuildInputSummary);
            this.InputBox6.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBox);
            this.InputBox6.ButtonCustom.Visible = true;
            this.InputBox6.TextChanged += new global::System.EventHandler(this.BuildInputSummary);
            this.InputBox7.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBox);
            this.InputBox7.ButtonCustom.Visible = true;
            this.InputBox7.TextChanged += new global::System.EventHandler(this.BuildInputSummary);
            // As in SendOutsideProcess: the refresh timer's tick polls the day's list, rebinding only when its count changed (OnRefreshClick, RefreshResults);
            // a process chosen in the list reruns the report of the checked option (OnRefreshRequested); a new date reruns it and starts the timer (OnRefreshAndStartTimer).
            this.RefreshTimer.Interval = 60000;
            this.RefreshTimer.Tick += new global::System.EventHandler(this.OnRefreshClick);
            this.OspComboBox.SelectionChangeCommitted += new global::System.EventHandler(this.OnRefreshRequested);
            this.dateInput.ValueChanged += new global::System.EventHandler(this.OnRefreshAndStartTimer);
            // The first extra button (the one ConfigureControls focuses) opens the scan window and closes this one; the second empties every filter box of FooterLayout.
            this.ExtraButton1.Click += new global::System.EventHandler(this.ShowScanWindow);
            this.ExtraButton2.Click += new global::System.EventHandler(this.ClearAllTextBoxes);
            this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.Shown += new global::System.EventHandler(this.OnFormShown);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.dateInput);
            this.Controls.Add(this.DateLabel);
            this.Controls.Add(this.OptionsPanel);
            this.Controls.Add(this.OspComboBox);
            this.Controls.Add(this.OptionAllRadio);
            this.Controls.Add(this.OptionGroupRadio);
            this.Controls.Add(this.OptionSingleRadio);
            this.Controls.Add(this.OptionPairRadio);
            this.Controls.Add(this.OptionCustomRadio);
            this.Controls.Add(this.ActiveLabel);
            this.Controls.Add(this.AutoCheckBox);
            this.Controls.Add(this.RecordGrid);
            this.Controls.Add(this.TitleBox);
            this.Controls.Add(this.MainLayout);
            this.Controls.Add(this.ButtonPanel);
            this.Controls.Add(this.FooterLayout);
            this.Controls.Add(this.ExtraButton1);
            this.Controls.Add(this.ExtraButton2);
            this.Controls.Add(this.OptionNoneRadio);
            // ReceiveOutsideProcess
            this.AutoScroll = true;
            this.Name = "ReceiveOutsideProcess";
            this.ClientSize = new global::System.Drawing.Size(820, 684);
            this.Text = "Receive Outside Process";
            this.ResumeLayout(false);
        }
    }
}
