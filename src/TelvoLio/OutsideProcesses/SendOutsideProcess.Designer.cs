// Designer part of SendOutsideProcess: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.OutsideProcesses
{
    partial class SendOutsideProcess
    {
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.OptionsPanel = new global::DevComponents.DotNetBar.Controls.GroupPanel();
            this.RadioTypeFirst = new global::System.Windows.Forms.RadioButton();
            this.RadioTypeSecond = new global::System.Windows.Forms.RadioButton();
            this.RadioTypeThird = new global::System.Windows.Forms.RadioButton();
            this.RadioTypeFourth = new global::System.Windows.Forms.RadioButton();
            this.RadioSendOutside = new global::System.Windows.Forms.RadioButton();
            this.OutsideProcessCombo = new global::TelvoLio.ManControls.ComboBoxOSP();
            this.ManagerCombo = new global::TelvoLio.ManControls.ComboBoxMan();
            this.DateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.dateInput = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.InfoLabel = new global::DevComponents.DotNetBar.LabelX();
            this.CloseButton = new global::DevComponents.DotNetBar.ButtonX();
            this.SendButton = new global::DevComponents.DotNetBar.ButtonX();
            this.ValidationHighlighter = new global::DevComponents.DotNetBar.Validator.Highlighter(this.components);
            this.CommentTextBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.StatusLabel = new global::DevComponents.DotNetBar.LabelX();
            this.resultGrid = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.RefreshTimer = new global::System.Windows.Forms.Timer(this.components);
            this.SearchTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.ItemCodeColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemNameColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuantityColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitPriceColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmountColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BatchColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpiryColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocationColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemarksColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SupplierColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectedColumn = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ApprovedColumn = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ActiveColumn = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CategoryColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BrandColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrintedColumn = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ModelColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SerialColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WeightColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColorColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SizeColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OriginColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PackingColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReorderColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoteColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReferenceColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DepartmentColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OwnerColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContactColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddressColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PhoneColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmailColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WebsiteColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UpdatedColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReviewedColumn = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ArchivedColumn = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LockedColumn = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FooterColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainLayout = new global::System.Windows.Forms.TableLayoutPanel();
            this.ButtonPanel = new global::System.Windows.Forms.Panel();
            this.FilterLayout = new global::System.Windows.Forms.TableLayoutPanel();
            this.OrderNoTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.CustomerTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.ReferenceTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.AddressTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.PhoneTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.EmailTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.RemarksTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.AddButton = new global::DevComponents.DotNetBar.ButtonX();
            this.RemoveButton = new global::DevComponents.DotNetBar.ButtonX();
            this.statusLabel = new global::DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            this.resultGrid.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.ItemCodeColumn, this.ItemNameColumn, this.QuantityColumn, this.UnitPriceColumn, this.AmountColumn, this.DiscountColumn, this.TaxColumn, this.UnitColumn, this.BatchColumn, this.ExpiryColumn, this.LocationColumn, this.RemarksColumn, this.SupplierColumn, this.SelectedColumn, this.ApprovedColumn, this.ActiveColumn, this.CategoryColumn, this.BrandColumn, this.PrintedColumn, this.ModelColumn, this.SerialColumn, this.WeightColumn, this.ColorColumn, this.SizeColumn, this.OriginColumn, this.PackingColumn, this.StockColumn, this.ReorderColumn, this.NoteColumn, this.ReferenceColumn, this.DepartmentColumn, this.OwnerColumn, this.ContactColumn, this.AddressColumn, this.PhoneColumn, this.EmailColumn, this.WebsiteColumn, this.CreatedColumn, this.UpdatedColumn, this.ReviewedColumn, this.ArchivedColumn, this.LockedColumn, this.FooterColumn });
            // OptionsPanel
            this.OptionsPanel.Name = "OptionsPanel";
            this.OptionsPanel.Text = "Options";
            // RadioTypeFirst
            this.RadioTypeFirst.Name = "RadioTypeFirst";
            this.RadioTypeFirst.Text = "Radio Type First";
            // RadioTypeSecond
            this.RadioTypeSecond.Name = "RadioTypeSecond";
            this.RadioTypeSecond.Text = "Radio Type Second";
            // RadioTypeThird
            this.RadioTypeThird.Name = "RadioTypeThird";
            this.RadioTypeThird.Text = "Radio Type Third";
            // RadioTypeFourth
            this.RadioTypeFourth.Name = "RadioTypeFourth";
            this.RadioTypeFourth.Text = "Radio Type Fourth";
            // RadioSendOutside
            this.RadioSendOutside.Name = "RadioSendOutside";
            this.RadioSendOutside.Text = "Radio Send Outside";
            // OutsideProcessCombo
            this.OutsideProcessCombo.Name = "OutsideProcessCombo";
            // ManagerCombo
            this.ManagerCombo.Name = "ManagerCombo";
            // DateLabel
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Text = "Date";
            // dateInput
            this.dateInput.Name = "dateInput";
            // InfoLabel
            this.InfoLabel.Name = "InfoLabel";
            this.InfoLabel.Text = "Info";
            // CloseButton
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Text = "Close";
            // SendButton
            this.SendButton.Name = "SendButton";
            this.SendButton.Text = "Send";
            // ValidationHighlighter
            // CommentTextBox
            this.CommentTextBox.Name = "CommentTextBox";
            // StatusLabel
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Text = "Status";
            // resultGrid
            this.resultGrid.Name = "resultGrid";
            // RefreshTimer
            // SearchTextBox
            this.SearchTextBox.Name = "SearchTextBox";
            // ItemCodeColumn
            this.ItemCodeColumn.Name = "ItemCodeColumn";
            this.ItemCodeColumn.HeaderText = "Item Code";
            // ItemNameColumn
            this.ItemNameColumn.Name = "ItemNameColumn";
            this.ItemNameColumn.HeaderText = "Item Name";
            // QuantityColumn
            this.QuantityColumn.Name = "QuantityColumn";
            this.QuantityColumn.HeaderText = "Quantity";
            // UnitPriceColumn
            this.UnitPriceColumn.Name = "UnitPriceColumn";
            this.UnitPriceColumn.HeaderText = "Unit Price";
            // AmountColumn
            this.AmountColumn.Name = "AmountColumn";
            this.AmountColumn.HeaderText = "Amount";
            // DiscountColumn
            this.DiscountColumn.Name = "DiscountColumn";
            this.DiscountColumn.HeaderText = "Discount";
            // TaxColumn
            this.TaxColumn.Name = "TaxColumn";
            this.TaxColumn.HeaderText = "Tax";
            // UnitColumn
            this.UnitColumn.Name = "UnitColumn";
            this.UnitColumn.HeaderText = "Unit";
            // BatchColumn
            this.BatchColumn.Name = "BatchColumn";
            this.BatchColumn.HeaderText = "Batch";
            // ExpiryColumn
            this.ExpiryColumn.Name = "ExpiryColumn";
            this.ExpiryColumn.HeaderText = "Expiry";
            // LocationColumn
            this.LocationColumn.Name = "LocationColumn";
            this.LocationColumn.HeaderText = "Location";
            // RemarksColumn
            this.RemarksColumn.Name = "RemarksColumn";
            this.RemarksColumn.HeaderText = "Remarks";
            // SupplierColumn
            this.SupplierColumn.Name = "SupplierColumn";
            this.SupplierColumn.HeaderText = "Supplier";
            // SelectedColumn
            this.SelectedColumn.Name = "SelectedColumn";
            this.SelectedColumn.HeaderText = "Selected";
            // ApprovedColumn
            this.ApprovedColumn.Name = "ApprovedColumn";
            this.ApprovedColumn.HeaderText = "Approved";
            // ActiveColumn
            this.ActiveColumn.Name = "ActiveColumn";
            this.ActiveColumn.HeaderText = "Active";
            // CategoryColumn
            this.CategoryColumn.Name = "CategoryColumn";
            this.CategoryColumn.HeaderText = "Category";
            // BrandColumn
            this.BrandColumn.Name = "BrandColumn";
            this.BrandColumn.HeaderText = "Brand";
            // PrintedColumn
            this.PrintedColumn.Name = "PrintedColumn";
            this.PrintedColumn.HeaderText = "Printed";
            // ModelColumn
            this.ModelColumn.Name = "ModelColumn";
            this.ModelColumn.HeaderText = "Model";
            // SerialColumn
            this.SerialColumn.Name = "SerialColumn";
            this.SerialColumn.HeaderText = "Serial";
            // WeightColumn
            this.WeightColumn.Name = "WeightColumn";
            this.WeightColumn.HeaderText = "Weight";
            // ColorColumn
            this.ColorColumn.Name = "ColorColumn";
            this.ColorColumn.HeaderText = "Or";
            // SizeColumn
            this.SizeColumn.Name = "SizeColumn";
            this.SizeColumn.HeaderText = "Size";
            // OriginColumn
            this.OriginColumn.Name = "OriginColumn";
            this.OriginColumn.HeaderText = "Origin";
            // PackingColumn
            this.PackingColumn.Name = "PackingColumn";
            this.PackingColumn.HeaderText = "Packing";
            // StockColumn
            this.StockColumn.Name = "StockColumn";
            this.StockColumn.HeaderText = "Stock";
            // ReorderColumn
            this.ReorderColumn.Name = "ReorderColumn";
            this.ReorderColumn.HeaderText = "Reorder";
            // NoteColumn
            this.NoteColumn.Name = "NoteColumn";
            this.NoteColumn.HeaderText = "Note";
            // ReferenceColumn
            this.ReferenceColumn.Name = "ReferenceColumn";
            this.ReferenceColumn.HeaderText = "Reference";
            // DepartmentColumn
            this.DepartmentColumn.Name = "DepartmentColumn";
            this.DepartmentColumn.HeaderText = "Department";
            // OwnerColumn
            this.OwnerColumn.Name = "OwnerColumn";
            this.OwnerColumn.HeaderText = "Owner";
            // ContactColumn
            this.ContactColumn.Name = "ContactColumn";
            this.ContactColumn.HeaderText = "Contact";
            // AddressColumn
            this.AddressColumn.Name = "AddressColumn";
            this.AddressColumn.HeaderText = "Address";
            // PhoneColumn
            this.PhoneColumn.Name = "PhoneColumn";
            this.PhoneColumn.HeaderText = "Phone";
            // EmailColumn
            this.EmailColumn.Name = "EmailColumn";
            this.EmailColumn.HeaderText = "Email";
            // WebsiteColumn
            this.WebsiteColumn.Name = "WebsiteColumn";
            this.WebsiteColumn.HeaderText = "Website";
            // CreatedColumn
            this.CreatedColumn.Name = "CreatedColumn";
            this.CreatedColumn.HeaderText = "Created";
            // UpdatedColumn
            this.UpdatedColumn.Name = "UpdatedColumn";
            this.UpdatedColumn.HeaderText = "Updated";
            // ReviewedColumn
            this.ReviewedColumn.Name = "ReviewedColumn";
            this.ReviewedColumn.HeaderText = "Reviewed";
            // ArchivedColumn
            this.ArchivedColumn.Name = "ArchivedColumn";
            this.ArchivedColumn.HeaderText = "Archived";
            // LockedColumn
            this.LockedColumn.Name = "LockedColumn";
            this.LockedColumn.HeaderText = "Locked";
            // FooterColumn
            this.FooterColumn.Name = "FooterColumn";
            this.FooterColumn.HeaderText = "Footer";
            // MainLayout
            this.MainLayout.Name = "MainLayout";
            // ButtonPanel
            this.ButtonPanel.Name = "ButtonPanel";
            // FilterLayout
            this.FilterLayout.Name = "FilterLayout";
            // OrderNoTextBox
            this.OrderNoTextBox.Name = "OrderNoTextBox";
            // CustomerTextBox
            this.CustomerTextBox.Name = "CustomerTextBox";
            // ReferenceTextBox
            this.ReferenceTextBox.Name = "ReferenceTextBox";
            // AddressTextBox
            this.AddressTextBox.Name = "AddressTextBox";
            // PhoneTextBox
            this.PhoneTextBox.Name = "PhoneTextBox";
            // EmailTextBox
            this.EmailTextBox.Name = "EmailTextBox";
            // RemarksTextBox
            this.RemarksTextBox.Name = "RemarksTextBox";
            // AddButton
            this.AddButton.Name = "AddButton";
            this.AddButton.Text = "Scan";
            // RemoveButton
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Text = "Clear";
            // statusLabel
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "Status";
            // FilterLayout: holds OrderNoTextBox, CustomerTextBox, ReferenceTextBox, AddressTextBox, PhoneTextBox, EmailTextBox, RemarksTextBox
            this.OrderNoTextBox.Size = new global::System.Drawing.Size(200, 60);
            this.CustomerTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.ReferenceTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.AddressTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.PhoneTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.EmailTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.RemarksTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.FilterLayout.ColumnCount = 2;
            this.FilterLayout.Controls.Add(this.OrderNoTextBox);
            this.FilterLayout.Controls.Add(this.CustomerTextBox);
            this.FilterLayout.Controls.Add(this.ReferenceTextBox);
            this.FilterLayout.Controls.Add(this.AddressTextBox);
            this.FilterLayout.Controls.Add(this.PhoneTextBox);
            this.FilterLayout.Controls.Add(this.EmailTextBox);
            this.FilterLayout.Controls.Add(this.RemarksTextBox);
            this.OptionsPanel.Location = new global::System.Drawing.Point(12, 12);
            this.OptionsPanel.Size = new global::System.Drawing.Size(380, 60);
            this.RadioTypeFirst.Location = new global::System.Drawing.Point(398, 12);
            this.RadioTypeFirst.Size = new global::System.Drawing.Size(110, 28);
            this.RadioTypeSecond.Location = new global::System.Drawing.Point(514, 12);
            this.RadioTypeSecond.Size = new global::System.Drawing.Size(110, 28);
            this.RadioTypeThird.Location = new global::System.Drawing.Point(630, 12);
            this.RadioTypeThird.Size = new global::System.Drawing.Size(110, 28);
            this.RadioTypeFourth.Location = new global::System.Drawing.Point(12, 78);
            this.RadioTypeFourth.Size = new global::System.Drawing.Size(110, 28);
            this.RadioSendOutside.Location = new global::System.Drawing.Point(128, 78);
            this.RadioSendOutside.Size = new global::System.Drawing.Size(110, 28);
            this.OutsideProcessCombo.Location = new global::System.Drawing.Point(244, 78);
            this.OutsideProcessCombo.Size = new global::System.Drawing.Size(200, 23);
            this.ManagerCombo.Location = new global::System.Drawing.Point(450, 78);
            this.ManagerCombo.Size = new global::System.Drawing.Size(200, 23);
            this.DateLabel.Location = new global::System.Drawing.Point(12, 112);
            this.DateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.dateInput.Location = new global::System.Drawing.Point(178, 112);
            this.dateInput.Size = new global::System.Drawing.Size(200, 23);
            this.InfoLabel.Location = new global::System.Drawing.Point(384, 112);
            this.InfoLabel.Size = new global::System.Drawing.Size(160, 23);
            this.CloseButton.Location = new global::System.Drawing.Point(550, 112);
            this.CloseButton.Size = new global::System.Drawing.Size(110, 28);
            this.SendButton.Location = new global::System.Drawing.Point(666, 112);
            this.SendButton.Size = new global::System.Drawing.Size(110, 28);
            this.CommentTextBox.Location = new global::System.Drawing.Point(12, 146);
            this.CommentTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.StatusLabel.Location = new global::System.Drawing.Point(218, 146);
            this.StatusLabel.Size = new global::System.Drawing.Size(160, 23);
            this.resultGrid.Location = new global::System.Drawing.Point(12, 175);
            this.resultGrid.Size = new global::System.Drawing.Size(796, 220);
            this.SearchTextBox.Location = new global::System.Drawing.Point(12, 401);
            this.SearchTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.MainLayout.Location = new global::System.Drawing.Point(218, 401);
            this.MainLayout.Size = new global::System.Drawing.Size(380, 60);
            this.ButtonPanel.Location = new global::System.Drawing.Point(12, 467);
            this.ButtonPanel.Size = new global::System.Drawing.Size(380, 60);
            this.FilterLayout.Location = new global::System.Drawing.Point(12, 533);
            this.FilterLayout.Size = new global::System.Drawing.Size(796, 134);
            this.AddButton.Location = new global::System.Drawing.Point(12, 673);
            this.AddButton.Size = new global::System.Drawing.Size(110, 28);
            this.RemoveButton.Location = new global::System.Drawing.Point(128, 673);
            this.RemoveButton.Size = new global::System.Drawing.Size(110, 28);
            this.statusLabel.Location = new global::System.Drawing.Point(244, 673);
            this.statusLabel.Size = new global::System.Drawing.Size(160, 23);
            this.RadioSendOutside.CheckedChanged += new global::System.EventHandler(this.HandleSendChecked);
            this.RadioTypeFirst.CheckedChanged += new global::System.EventHandler(this.HandleTypeFirstChecked);
            this.RadioTypeSecond.CheckedChanged += new global::System.EventHandler(this.HandleTypeSecondChecked);
            this.RadioTypeThird.CheckedChanged += new global::System.EventHandler(this.HandleTypeThirdChecked);
            this.RadioTypeFourth.CheckedChanged += new global::System.EventHandler(this.HandleTypeFourthChecked);
            this.SendButton.Click += new global::System.EventHandler(this.ShowDesktopAlert);
            this.Load += new global::System.EventHandler(this.HandleClose);
            this.resultGrid.DataBindingComplete += new global::System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.HandleGridCountChanged);
            this.resultGrid.SelectionChanged += new global::System.EventHandler(this.UpdateStatusLabel);
            this.ManagerCombo.SelectedIndexChanged += new global::System.EventHandler(this.OnPeriodComboSelected);
            this.OutsideProcessCombo.SelectionChangeCommitted += new global::System.EventHandler(this.SendItem);
            this.dateInput.ValueChanged += new global::System.EventHandler(this.SendAndResetTimer);
            this.RefreshTimer.Interval = 60000;
            this.RefreshTimer.Tick += new global::System.EventHandler(this.OnRefreshTimerTick);
            this.OrderNoTextBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnChange);
            this.OrderNoTextBox.ButtonCustom.Visible = true;
            this.CustomerTextBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnChange);
            this.CustomerTextBox.ButtonCustom.Visible = true;
            this.ReferenceTextBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnChange);
            this.ReferenceTextBox.ButtonCustom.Visible = true;
            this.AddressTextBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnChange);
            this.AddressTextBox.ButtonCustom.Visible = true;
            this.PhoneTextBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnChange);
            this.PhoneTextBox.ButtonCustom.Visible = true;
            this.EmailTextBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnChange);
            this.EmailTextBox.ButtonCustom.Visible = true;
            this.RemarksTextBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnChange);
            this.RemarksTextBox.ButtonCustom.Visible = true;
            // LogNonEmptyTextBoxes stays unwired: it sets "<box> cannot be blank." messages as the RowFilter of ItemTable, which nothing
            // fills; DataView rejects that text (EvaluateException) as soon as one box in FilterLayout holds text.
            // The add button (the one BindControls focuses) opens the scan window and closes this one; the remove button empties every filter box of FilterLayout;
            // once shown, the window is brought to the front (ApplyStyle), as the receive window does on load.
            this.AddButton.Click += new global::System.EventHandler(this.ShowScanWindow);
            this.RemoveButton.Click += new global::System.EventHandler(this.ClearAllTextBoxes);
            this.Shown += new global::System.EventHandler(this.ApplyStyle);
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
            this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.HandleHelpRequested);
            this.Controls.Add(this.OptionsPanel);
            this.Controls.Add(this.RadioTypeFirst);
            this.Controls.Add(this.RadioTypeSecond);
            this.Controls.Add(this.RadioTypeThird);
            this.Controls.Add(this.RadioTypeFourth);
            this.Controls.Add(this.RadioSendOutside);
            this.Controls.Add(this.OutsideProcessCombo);
            this.Controls.Add(this.ManagerCombo);
            this.Controls.Add(this.DateLabel);
            this.Controls.Add(this.dateInput);
            this.Controls.Add(this.InfoLabel);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.SendButton);
            this.Controls.Add(this.CommentTextBox);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.resultGrid);
            this.Controls.Add(this.SearchTextBox);
            this.Controls.Add(this.MainLayout);
            this.Controls.Add(this.ButtonPanel);
            this.Controls.Add(this.FilterLayout);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.RemoveButton);
            this.Controls.Add(this.statusLabel);
            // SendOutsideProcess
            this.AutoScroll = true;
            this.Name = "SendOutsideProcess";
            this.ClientSize = new global::System.Drawing.Size(820, 700);
            this.Text = "Send Outside Process";
            this.ResumeLayout(false);
        }
    }
}
