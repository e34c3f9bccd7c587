// Designer part of ManEditFirearm: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.ManFirearmEdit
{
    partial class ManEditFirearm
    {
        private void InitializeComponent()
        {
            this.AdvancedPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.FirearmGrid = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.FilterPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.ModelBox = new global::TelvoLio.Controls.TextBoxBase();
            this.CaliberBox = new global::TelvoLio.Controls.TextBoxBase();
            this.ManufacturerBox = new global::TelvoLio.Controls.TextBoxBase();
            this.SerialBox = new global::TelvoLio.Controls.TextBoxBase();
            this.NotesBox = new global::TelvoLio.Controls.TextBoxBase();
            this.DescriptionBox = new global::TelvoLio.Controls.TextBoxBase();
            this.StockNumberBox = new global::TelvoLio.Controls.TextBoxBase();
            this.DetailsPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.ModePanel = new global::System.Windows.Forms.Panel();
            this.AddRadio = new global::System.Windows.Forms.RadioButton();
            this.EditRadio = new global::System.Windows.Forms.RadioButton();
            this.DeleteRadio = new global::System.Windows.Forms.RadioButton();
            this.ViewRadio = new global::System.Windows.Forms.RadioButton();
            this.MainCombo = new global::DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SearchPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.SearchBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.SearchLabel = new global::DevComponents.DotNetBar.LabelX();
            this.CodeLabel = new global::DevComponents.DotNetBar.LabelX();
            this.CodeBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.NameLabel = new global::DevComponents.DotNetBar.LabelX();
            this.NameBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.OwnerGroup = new global::DevComponents.DotNetBar.Controls.GroupPanel();
            this.OwnerPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.DealerGroup = new global::DevComponents.DotNetBar.Controls.GroupPanel();
            this.DealerLabel = new global::DevComponents.DotNetBar.LabelX();
            this.serialBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.DealerTablePanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.DatesGroup = new global::DevComponents.DotNetBar.Controls.GroupPanel();
            this.DatesPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.AcquiredLabel = new global::DevComponents.DotNetBar.LabelX();
            this.DisposedLabel = new global::DevComponents.DotNetBar.LabelX();
            this.PriceLabel = new global::DevComponents.DotNetBar.LabelX();
            this.NotesLabel = new global::DevComponents.DotNetBar.LabelX();
            this.ReceivedLabel = new global::DevComponents.DotNetBar.LabelX();
            this.ShippedLabel = new global::DevComponents.DotNetBar.LabelX();
            this.DateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.TypeLabel = new global::DevComponents.DotNetBar.LabelX();
            this.StatusLabel = new global::DevComponents.DotNetBar.LabelX();
            this.PriceBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.EnableFirstBox = new global::TelvoLio.Controls.TextBoxBase();
            this.typeCombo = new global::DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.StatusCombo = new global::DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.acquiredDate = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.ReceivedCombo = new global::TelvoLio.Controls.ComboBoxBase();
            this.ActionGroup = new global::DevComponents.DotNetBar.Controls.GroupPanel();
            this.ActionPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.ActionLabel = new global::DevComponents.DotNetBar.LabelX();
            this.ActionTypeLabel = new global::DevComponents.DotNetBar.LabelX();
            this.ReasonLabel = new global::DevComponents.DotNetBar.LabelX();
            this.DestinationLabel = new global::DevComponents.DotNetBar.LabelX();
            this.DateOfLabel = new global::DevComponents.DotNetBar.LabelX();
            this.AmountLabel = new global::DevComponents.DotNetBar.LabelX();
            this.AmountBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.EnableSecondBox = new global::TelvoLio.Controls.TextBoxBase();
            this.ActionCombo = new global::DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ReasonCombo = new global::DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ReferenceLabel = new global::DevComponents.DotNetBar.LabelX();
            this.DisposedDate = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.DestinationCombo = new global::TelvoLio.Controls.ComboBoxBase();
            this.ModelCombo = new global::DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ReferencePanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.ReferenceNumberLabel = new global::DevComponents.DotNetBar.LabelX();
            this.notesBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.ButtonPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.SaveButton = new global::DevComponents.DotNetBar.ButtonX();
            this.CancelButton = new global::DevComponents.DotNetBar.ButtonX();
            this.PrintButton = new global::DevComponents.DotNetBar.ButtonX();
            this.saveButton = new global::DevComponents.DotNetBar.ButtonX();
            this.NewButton = new global::DevComponents.DotNetBar.ButtonX();
            this.DeleteButton = new global::DevComponents.DotNetBar.ButtonX();
            this.NoteBox = new global::TelvoLio.Controls.TextBoxBase();
            this.RemarkBox = new global::TelvoLio.Controls.TextBoxBase();
            this.ExtraBox = new global::TelvoLio.Controls.TextBoxBase();
            this.TagBox = new global::TelvoLio.Controls.TextBoxBase();
            this.SerialColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModelColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CaliberColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ManufacturerColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectColumn = new global::DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
            this.NoteColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReferenceColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OwnerColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocationColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExemptCheck = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ExemptLabel = new global::DevComponents.DotNetBar.LabelX();
            this.manufacturerCombo = new global::TelvoLio.ManControls.ComboBoxMan();
            this.CaliberCombo = new global::TelvoLio.ManControls.ComboBoxMan();
            this.TypeManCombo = new global::TelvoLio.ManControls.ComboBoxMan();
            this.SuspendLayout();
            this.FirearmGrid.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.SerialColumn, this.ModelColumn, this.CaliberColumn, this.ManufacturerColumn, this.TypeColumn, this.StatusColumn, this.DateColumn, this.SelectColumn, this.NoteColumn, this.ReferenceColumn, this.PriceColumn, this.OwnerColumn, this.LocationColumn });
            // AdvancedPanel
            this.AdvancedPanel.Name = "AdvancedPanel";
            // FirearmGrid
            this.FirearmGrid.Name = "FirearmGrid";
            // FilterPanel
            this.FilterPanel.Name = "FilterPanel";
            // ModelBox
            this.ModelBox.Name = "ModelBox";
            // CaliberBox
            this.CaliberBox.Name = "CaliberBox";
            // ManufacturerBox
            this.ManufacturerBox.Name = "ManufacturerBox";
            // SerialBox
            this.SerialBox.Name = "SerialBox";
            // NotesBox
            this.NotesBox.Name = "NotesBox";
            // DescriptionBox
            this.DescriptionBox.Name = "DescriptionBox";
            // StockNumberBox
            this.StockNumberBox.Name = "StockNumberBox";
            // DetailsPanel
            this.DetailsPanel.Name = "DetailsPanel";
            // ModePanel
            this.ModePanel.Name = "ModePanel";
            // AddRadio
            this.AddRadio.Name = "AddRadio";
            this.AddRadio.Text = "Add";
            // EditRadio
            this.EditRadio.Name = "EditRadio";
            this.EditRadio.Text = "Edit";
            // DeleteRadio
            this.DeleteRadio.Name = "DeleteRadio";
            this.DeleteRadio.Text = "Delete";
            // ViewRadio
            this.ViewRadio.Name = "ViewRadio";
            this.ViewRadio.Text = "View";
            // MainCombo
            this.MainCombo.Name = "MainCombo";
            // SearchPanel
            this.SearchPanel.Name = "SearchPanel";
            // SearchBox
            this.SearchBox.Name = "SearchBox";
            // SearchLabel
            this.SearchLabel.Name = "SearchLabel";
            this.SearchLabel.Text = "Search";
            // CodeLabel
            this.CodeLabel.Name = "CodeLabel";
            this.CodeLabel.Text = "Code";
            // CodeBox
            this.CodeBox.Name = "CodeBox";
            // NameLabel
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Text = "Name";
            // NameBox
            this.NameBox.Name = "NameBox";
            // OwnerGroup
            this.OwnerGroup.Name = "OwnerGroup";
            this.OwnerGroup.Text = "Owner";
            // OwnerPanel
            this.OwnerPanel.Name = "OwnerPanel";
            // DealerGroup
            this.DealerGroup.Name = "DealerGroup";
            this.DealerGroup.Text = "Dealer";
            // DealerLabel
            this.DealerLabel.Name = "DealerLabel";
            this.DealerLabel.Text = "Dealer";
            // serialBox
            this.serialBox.Name = "serialBox";
            // DealerTablePanel
            this.DealerTablePanel.Name = "DealerTablePanel";
            // DatesGroup
            this.DatesGroup.Name = "DatesGroup";
            this.DatesGroup.Text = "Dates";
            // DatesPanel
            this.DatesPanel.Name = "DatesPanel";
            // AcquiredLabel
            this.AcquiredLabel.Name = "AcquiredLabel";
            this.AcquiredLabel.Text = "Acquired";
            // DisposedLabel
            this.DisposedLabel.Name = "DisposedLabel";
            this.DisposedLabel.Text = "Disposed";
            // PriceLabel
            this.PriceLabel.Name = "PriceLabel";
            this.PriceLabel.Text = "Price";
            // NotesLabel
            this.NotesLabel.Name = "NotesLabel";
            this.NotesLabel.Text = "Notes";
            // ReceivedLabel
            this.ReceivedLabel.Name = "ReceivedLabel";
            this.ReceivedLabel.Text = "Received";
            // ShippedLabel
            this.ShippedLabel.Name = "ShippedLabel";
            this.ShippedLabel.Text = "Shipped";
            // DateLabel
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Text = "Date";
            // TypeLabel
            this.TypeLabel.Name = "TypeLabel";
            this.TypeLabel.Text = "Type";
            // StatusLabel
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Text = "Status";
            // PriceBox
            this.PriceBox.Name = "PriceBox";
            // EnableFirstBox
            this.EnableFirstBox.Name = "EnableFirstBox";
            // typeCombo
            this.typeCombo.Name = "typeCombo";
            // StatusCombo
            this.StatusCombo.Name = "StatusCombo";
            // acquiredDate
            this.acquiredDate.Name = "acquiredDate";
            // ReceivedCombo
            this.ReceivedCombo.Name = "ReceivedCombo";
            // ActionGroup
            this.ActionGroup.Name = "ActionGroup";
            this.ActionGroup.Text = "Action";
            // ActionPanel
            this.ActionPanel.Name = "ActionPanel";
            // ActionLabel
            this.ActionLabel.Name = "ActionLabel";
            this.ActionLabel.Text = "Action";
            // ActionTypeLabel
            this.ActionTypeLabel.Name = "ActionTypeLabel";
            this.ActionTypeLabel.Text = "Action Type";
            // ReasonLabel
            this.ReasonLabel.Name = "ReasonLabel";
            this.ReasonLabel.Text = "Reason";
            // DestinationLabel
            this.DestinationLabel.Name = "DestinationLabel";
            this.DestinationLabel.Text = "Destination";
            // DateOfLabel
            this.DateOfLabel.Name = "DateOfLabel";
            this.DateOfLabel.Text = "Date Of";
            // AmountLabel
            this.AmountLabel.Name = "AmountLabel";
            this.AmountLabel.Text = "Amount";
            // AmountBox
            this.AmountBox.Name = "AmountBox";
            // EnableSecondBox
            this.EnableSecondBox.Name = "EnableSecondBox";
            // ActionCombo
            this.ActionCombo.Name = "ActionCombo";
            // ReasonCombo
            this.ReasonCombo.Name = "ReasonCombo";
            // ReferenceLabel
            this.ReferenceLabel.Name = "ReferenceLabel";
            this.ReferenceLabel.Text = "Reference";
            // DisposedDate
            this.DisposedDate.Name = "DisposedDate";
            // DestinationCombo
            this.DestinationCombo.Name = "DestinationCombo";
            // ModelCombo
            this.ModelCombo.Name = "ModelCombo";
            // ReferencePanel
            this.ReferencePanel.Name = "ReferencePanel";
            // ReferenceNumberLabel
            this.ReferenceNumberLabel.Name = "ReferenceNumberLabel";
            this.ReferenceNumberLabel.Text = "Reference Number";
            // notesBox
            this.notesBox.Name = "notesBox";
            // ButtonPanel
            this.ButtonPanel.Name = "ButtonPanel";
            // SaveButton
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Text = "Save";
            // CancelButton
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Text = "Cancel";
            // PrintButton
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Text = "Undo Disposition";
            // saveButton
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Save";
            // NewButton
            this.NewButton.Name = "NewButton";
            this.NewButton.Text = "New";
            // DeleteButton
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Text = "Delete";
            // NoteBox
            this.NoteBox.Name = "NoteBox";
            // RemarkBox
            this.RemarkBox.Name = "RemarkBox";
            // ExtraBox
            this.ExtraBox.Name = "ExtraBox";
            // TagBox
            this.TagBox.Name = "TagBox";
            // SerialColumn
            this.SerialColumn.Name = "SerialColumn";
            this.SerialColumn.HeaderText = "Serial";
            // ModelColumn
            this.ModelColumn.Name = "ModelColumn";
            this.ModelColumn.HeaderText = "Model";
            // CaliberColumn
            this.CaliberColumn.Name = "CaliberColumn";
            this.CaliberColumn.HeaderText = "Caliber";
            // ManufacturerColumn
            this.ManufacturerColumn.Name = "ManufacturerColumn";
            this.ManufacturerColumn.HeaderText = "Manufacturer";
            // TypeColumn
            this.TypeColumn.Name = "TypeColumn";
            this.TypeColumn.HeaderText = "Type";
            // StatusColumn
            this.StatusColumn.Name = "StatusColumn";
            this.StatusColumn.HeaderText = "Status";
            // DateColumn
            this.DateColumn.Name = "DateColumn";
            this.DateColumn.HeaderText = "Date";
            // SelectColumn
            this.SelectColumn.Name = "SelectColumn";
            this.SelectColumn.HeaderText = "Select";
            // NoteColumn
            this.NoteColumn.Name = "NoteColumn";
            this.NoteColumn.HeaderText = "Note";
            // ReferenceColumn
            this.ReferenceColumn.Name = "ReferenceColumn";
            this.ReferenceColumn.HeaderText = "Reference";
            // PriceColumn
            this.PriceColumn.Name = "PriceColumn";
            this.PriceColumn.HeaderText = "Price";
            // OwnerColumn
            this.OwnerColumn.Name = "OwnerColumn";
            this.OwnerColumn.HeaderText = "Owner";
            // LocationColumn
            this.LocationColumn.Name = "LocationColumn";
            this.LocationColumn.HeaderText = "Location";
            // ExemptCheck
            this.ExemptCheck.Name = "ExemptCheck";
            this.ExemptCheck.Text = "Exempt";
            // ExemptLabel
            this.ExemptLabel.Name = "ExemptLabel";
            this.ExemptLabel.Text = "Exempt";
            // manufacturerCombo
            this.manufacturerCombo.Name = "manufacturerCombo";
            // CaliberCombo
            this.CaliberCombo.Name = "CaliberCombo";
            // TypeManCombo
            this.TypeManCombo.Name = "TypeManCombo";
            // FilterPanel: holds ModelBox, CaliberBox, ManufacturerBox, SerialBox, NotesBox, DescriptionBox, StockNumberBox
            this.ModelBox.Size = new global::System.Drawing.Size(200, 23);
            this.CaliberBox.Size = new global::System.Drawing.Size(200, 23);
            this.ManufacturerBox.Size = new global::System.Drawing.Size(200, 23);
            this.SerialBox.Size = new global::System.Drawing.Size(200, 23);
            this.NotesBox.Size = new global::System.Drawing.Size(200, 60);
            this.DescriptionBox.Size = new global::System.Drawing.Size(200, 23);
            this.StockNumberBox.Size = new global::System.Drawing.Size(200, 23);
            this.FilterPanel.ColumnCount = 2;
            this.FilterPanel.Controls.Add(this.ModelBox);
            this.FilterPanel.Controls.Add(this.CaliberBox);
            this.FilterPanel.Controls.Add(this.ManufacturerBox);
            this.FilterPanel.Controls.Add(this.SerialBox);
            this.FilterPanel.Controls.Add(this.NotesBox);
            this.FilterPanel.Controls.Add(this.DescriptionBox);
            this.FilterPanel.Controls.Add(this.StockNumberBox);
            this.AdvancedPanel.Location = new global::System.Drawing.Point(12, 12);
            this.AdvancedPanel.Size = new global::System.Drawing.Size(380, 60);
            this.FirearmGrid.Location = new global::System.Drawing.Point(12, 78);
            this.FirearmGrid.Size = new global::System.Drawing.Size(796, 220);
            this.FilterPanel.Location = new global::System.Drawing.Point(12, 304);
            this.FilterPanel.Size = new global::System.Drawing.Size(796, 134);
            this.DetailsPanel.Location = new global::System.Drawing.Point(12, 444);
            this.DetailsPanel.Size = new global::System.Drawing.Size(380, 60);
            this.ModePanel.Location = new global::System.Drawing.Point(398, 444);
            this.ModePanel.Size = new global::System.Drawing.Size(380, 60);
            this.AddRadio.Location = new global::System.Drawing.Point(12, 510);
            this.AddRadio.Size = new global::System.Drawing.Size(110, 28);
            this.EditRadio.Location = new global::System.Drawing.Point(128, 510);
            this.EditRadio.Size = new global::System.Drawing.Size(110, 28);
            this.DeleteRadio.Location = new global::System.Drawing.Point(244, 510);
            this.DeleteRadio.Size = new global::System.Drawing.Size(110, 28);
            this.ViewRadio.Location = new global::System.Drawing.Point(360, 510);
            this.ViewRadio.Size = new global::System.Drawing.Size(110, 28);
            this.MainCombo.Location = new global::System.Drawing.Point(476, 510);
            this.MainCombo.Size = new global::System.Drawing.Size(200, 23);
            this.SearchPanel.Location = new global::System.Drawing.Point(12, 544);
            this.SearchPanel.Size = new global::System.Drawing.Size(380, 60);
            this.SearchBox.Location = new global::System.Drawing.Point(398, 544);
            this.SearchBox.Size = new global::System.Drawing.Size(200, 23);
            this.SearchLabel.Location = new global::System.Drawing.Point(604, 544);
            this.SearchLabel.Size = new global::System.Drawing.Size(160, 23);
            this.CodeLabel.Location = new global::System.Drawing.Point(12, 610);
            this.CodeLabel.Size = new global::System.Drawing.Size(160, 23);
            this.CodeBox.Location = new global::System.Drawing.Point(178, 610);
            this.CodeBox.Size = new global::System.Drawing.Size(200, 23);
            this.NameLabel.Location = new global::System.Drawing.Point(384, 610);
            this.NameLabel.Size = new global::System.Drawing.Size(160, 23);
            this.NameBox.Location = new global::System.Drawing.Point(550, 610);
            this.NameBox.Size = new global::System.Drawing.Size(200, 23);
            this.OwnerGroup.Location = new global::System.Drawing.Point(12, 639);
            this.OwnerGroup.Size = new global::System.Drawing.Size(380, 60);
            this.OwnerPanel.Location = new global::System.Drawing.Point(398, 639);
            this.OwnerPanel.Size = new global::System.Drawing.Size(380, 60);
            this.DealerGroup.Location = new global::System.Drawing.Point(12, 705);
            this.DealerGroup.Size = new global::System.Drawing.Size(380, 60);
            this.DealerLabel.Location = new global::System.Drawing.Point(398, 705);
            this.DealerLabel.Size = new global::System.Drawing.Size(160, 23);
            this.serialBox.Location = new global::System.Drawing.Point(564, 705);
            this.serialBox.Size = new global::System.Drawing.Size(200, 23);
            this.DealerTablePanel.Location = new global::System.Drawing.Point(12, 771);
            this.DealerTablePanel.Size = new global::System.Drawing.Size(380, 60);
            this.DatesGroup.Location = new global::System.Drawing.Point(398, 771);
            this.DatesGroup.Size = new global::System.Drawing.Size(380, 60);
            this.DatesPanel.Location = new global::System.Drawing.Point(12, 837);
            this.DatesPanel.Size = new global::System.Drawing.Size(380, 60);
            this.AcquiredLabel.Location = new global::System.Drawing.Point(398, 837);
            this.AcquiredLabel.Size = new global::System.Drawing.Size(160, 23);
            this.DisposedLabel.Location = new global::System.Drawing.Point(564, 837);
            this.DisposedLabel.Size = new global::System.Drawing.Size(160, 23);
            this.PriceLabel.Location = new global::System.Drawing.Point(12, 903);
            this.PriceLabel.Size = new global::System.Drawing.Size(160, 23);
            this.NotesLabel.Location = new global::System.Drawing.Point(178, 903);
            this.NotesLabel.Size = new global::System.Drawing.Size(160, 23);
            this.ReceivedLabel.Location = new global::System.Drawing.Point(344, 903);
            this.ReceivedLabel.Size = new global::System.Drawing.Size(160, 23);
            this.ShippedLabel.Location = new global::System.Drawing.Point(510, 903);
            this.ShippedLabel.Size = new global::System.Drawing.Size(160, 23);
            this.DateLabel.Location = new global::System.Drawing.Point(12, 932);
            this.DateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.TypeLabel.Location = new global::System.Drawing.Point(178, 932);
            this.TypeLabel.Size = new global::System.Drawing.Size(160, 23);
            this.StatusLabel.Location = new global::System.Drawing.Point(344, 932);
            this.StatusLabel.Size = new global::System.Drawing.Size(160, 23);
            this.PriceBox.Location = new global::System.Drawing.Point(510, 932);
            this.PriceBox.Size = new global::System.Drawing.Size(200, 23);
            this.EnableFirstBox.Location = new global::System.Drawing.Point(12, 961);
            this.EnableFirstBox.Size = new global::System.Drawing.Size(200, 23);
            this.typeCombo.Location = new global::System.Drawing.Point(218, 961);
            this.typeCombo.Size = new global::System.Drawing.Size(200, 23);
            this.StatusCombo.Location = new global::System.Drawing.Point(424, 961);
            this.StatusCombo.Size = new global::System.Drawing.Size(200, 23);
            this.acquiredDate.Location = new global::System.Drawing.Point(12, 990);
            this.acquiredDate.Size = new global::System.Drawing.Size(200, 23);
            this.ReceivedCombo.Location = new global::System.Drawing.Point(218, 990);
            this.ReceivedCombo.Size = new global::System.Drawing.Size(200, 23);
            this.ActionGroup.Location = new global::System.Drawing.Point(424, 990);
            this.ActionGroup.Size = new global::System.Drawing.Size(380, 60);
            this.ActionPanel.Location = new global::System.Drawing.Point(12, 1056);
            this.ActionPanel.Size = new global::System.Drawing.Size(380, 60);
            this.ActionLabel.Location = new global::System.Drawing.Point(398, 1056);
            this.ActionLabel.Size = new global::System.Drawing.Size(160, 23);
            this.ActionTypeLabel.Location = new global::System.Drawing.Point(564, 1056);
            this.ActionTypeLabel.Size = new global::System.Drawing.Size(160, 23);
            this.ReasonLabel.Location = new global::System.Drawing.Point(12, 1122);
            this.ReasonLabel.Size = new global::System.Drawing.Size(160, 23);
            this.DestinationLabel.Location = new global::System.Drawing.Point(178, 1122);
            this.DestinationLabel.Size = new global::System.Drawing.Size(160, 23);
            this.DateOfLabel.Location = new global::System.Drawing.Point(344, 1122);
            this.DateOfLabel.Size = new global::System.Drawing.Size(160, 23);
            this.AmountLabel.Location = new global::System.Drawing.Point(510, 1122);
            this.AmountLabel.Size = new global::System.Drawing.Size(160, 23);
            this.AmountBox.Location = new global::System.Drawing.Point(12, 1151);
            this.AmountBox.Size = new global::System.Drawing.Size(200, 23);
            this.EnableSecondBox.Location = new global::System.Drawing.Point(218, 1151);
            this.EnableSecondBox.Size = new global::System.Drawing.Size(200, 23);
            this.ActionCombo.Location = new global::System.Drawing.Point(424, 1151);
            this.ActionCombo.Size = new global::System.Drawing.Size(200, 23);
            this.ReasonCombo.Location = new global::System.Drawing.Point(12, 1180);
            this.ReasonCombo.Size = new global::System.Drawing.Size(200, 23);
            this.ReferenceLabel.Location = new global::System.Drawing.Point(218, 1180);
            this.ReferenceLabel.Size = new global::System.Drawing.Size(160, 23);
            this.DisposedDate.Location = new global::System.Drawing.Point(384, 1180);
            this.DisposedDate.Size = new global::System.Drawing.Size(200, 23);
            this.DestinationCombo.Location = new global::System.Drawing.Point(590, 1180);
            this.DestinationCombo.Size = new global::System.Drawing.Size(200, 23);
            this.ModelCombo.Location = new global::System.Drawing.Point(12, 1209);
            this.ModelCombo.Size = new global::System.Drawing.Size(200, 23);
            this.ReferencePanel.Location = new global::System.Drawing.Point(218, 1209);
            this.ReferencePanel.Size = new global::System.Drawing.Size(380, 60);
            this.ReferenceNumberLabel.Location = new global::System.Drawing.Point(604, 1209);
            this.ReferenceNumberLabel.Size = new global::System.Drawing.Size(160, 23);
            this.notesBox.Location = new global::System.Drawing.Point(12, 1275);
            this.notesBox.Size = new global::System.Drawing.Size(200, 60);
            this.ButtonPanel.Location = new global::System.Drawing.Point(218, 1275);
            this.ButtonPanel.Size = new global::System.Drawing.Size(380, 60);
            this.SaveButton.Location = new global::System.Drawing.Point(604, 1275);
            this.SaveButton.Size = new global::System.Drawing.Size(110, 28);
            this.CancelButton.Location = new global::System.Drawing.Point(12, 1341);
            this.CancelButton.Size = new global::System.Drawing.Size(110, 28);
            this.PrintButton.Location = new global::System.Drawing.Point(128, 1341);
            this.PrintButton.Size = new global::System.Drawing.Size(110, 28);
            this.saveButton.Location = new global::System.Drawing.Point(244, 1341);
            this.saveButton.Size = new global::System.Drawing.Size(110, 28);
            this.NewButton.Location = new global::System.Drawing.Point(360, 1341);
            this.NewButton.Size = new global::System.Drawing.Size(110, 28);
            this.DeleteButton.Location = new global::System.Drawing.Point(476, 1341);
            this.DeleteButton.Size = new global::System.Drawing.Size(110, 28);
            this.NoteBox.Location = new global::System.Drawing.Point(592, 1341);
            this.NoteBox.Size = new global::System.Drawing.Size(200, 60);
            this.RemarkBox.Location = new global::System.Drawing.Point(12, 1407);
            this.RemarkBox.Size = new global::System.Drawing.Size(200, 23);
            this.ExtraBox.Location = new global::System.Drawing.Point(218, 1407);
            this.ExtraBox.Size = new global::System.Drawing.Size(200, 23);
            this.TagBox.Location = new global::System.Drawing.Point(424, 1407);
            this.TagBox.Size = new global::System.Drawing.Size(200, 23);
            this.ExemptCheck.Location = new global::System.Drawing.Point(630, 1407);
            this.ExemptCheck.Size = new global::System.Drawing.Size(110, 28);
            this.ExemptLabel.Location = new global::System.Drawing.Point(12, 1441);
            this.ExemptLabel.Size = new global::System.Drawing.Size(160, 23);
            this.manufacturerCombo.Location = new global::System.Drawing.Point(178, 1441);
            this.manufacturerCombo.Size = new global::System.Drawing.Size(200, 23);
            this.CaliberCombo.Location = new global::System.Drawing.Point(384, 1441);
            this.CaliberCombo.Size = new global::System.Drawing.Size(200, 23);
            this.TypeManCombo.Location = new global::System.Drawing.Point(590, 1441);
            this.TypeManCombo.Size = new global::System.Drawing.Size(200, 23);
            this.saveButton.Click += new global::System.EventHandler(this.OnSaveClicked);
            this.SaveButton.Click += new global::System.EventHandler(this.SaveClick);
            this.CancelButton.Click += new global::System.EventHandler(this.OnConfirmClick);
            this.notesBox.TextChanged += new global::System.EventHandler(this.UpdateButtonState);
            this.typeCombo.Enter += new global::System.EventHandler(this.BindManufacturerChanged);
            this.typeCombo.Leave += new global::System.EventHandler(this.RebindManufacturerChanged);
            this.ActionCombo.Enter += new global::System.EventHandler(this.BindModelChanged);
            this.ActionCombo.Leave += new global::System.EventHandler(this.RebindModelChanged);
            this.ModelBox.Enter += new global::System.EventHandler(this.ClearTextBoxOnFocus);
            this.CaliberBox.Enter += new global::System.EventHandler(this.ClearTextBoxOnFocus);
            this.ManufacturerBox.Enter += new global::System.EventHandler(this.ClearTextBoxOnFocus);
            this.SerialBox.Enter += new global::System.EventHandler(this.ClearTextBoxOnFocus);
            this.NotesBox.Enter += new global::System.EventHandler(this.ClearTextBoxOnFocus);
            this.DescriptionBox.Enter += new global::System.EventHandler(this.ClearTextBoxOnFocus);
            this.StockNumberBox.Enter += new global::System.EventHandler(this.ClearTextBoxOnFocus);
            this.AddRadio.CheckedChanged += new global::System.EventHandler(this.HandleAddChecked);
            this.ViewRadio.CheckedChanged += new global::System.EventHandler(this.HandleViewChecked);
            this.DeleteRadio.CheckedChanged += new global::System.EventHandler(this.HandleEditChecked);
            this.EditRadio.CheckedChanged += new global::System.EventHandler(this.HandleDeleteChecked);
            this.Load += new global::System.EventHandler(this.OnFormLoad);
            this.Load += new global::System.EventHandler(this.HandleFormLoad);
            this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.HandleHelpRequested);
            this.ModelBox.TextChanged += new global::System.EventHandler(this.BuildNotes);
            this.CaliberBox.TextChanged += new global::System.EventHandler(this.BuildNotes);
            this.ManufacturerBox.TextChanged += new global::System.EventHandler(this.BuildNotes);
            this.SerialBox.TextChanged += new global::System.EventHandler(this.BuildNotes);
            this.NotesBox.TextChanged += new global::System.EventHandler(this.BuildNotes);
            this.DescriptionBox.TextChanged += new global::System.EventHandler(this.BuildNotes);
            this.StockNumberBox.TextChanged += new global::System.EventHandler(this.BuildNotes);
            this.ExemptCheck.Click += new global::System.EventHandler(this.OnResetClicked);
            // The print button, enabled by HandleGridMouseDown only for a record whose disposal flag is set and switched off again by SaveFirearmClick, undoes that disposal.
            this.PrintButton.Click += new global::System.EventHandler(this.SaveFirearmClick);
            // NewButton and DeleteButton stay without a handler: no code of the window reads them and no handler fits them.
            // HandleAdvancedToggled stays unwired: no toggle for the advanced panel stands among the window's fields, and it sets the panel to a fixed state whatever is toggled.
            this.Controls.Add(this.AdvancedPanel);
            this.Controls.Add(this.FirearmGrid);
            this.Controls.Add(this.FilterPanel);
            this.Controls.Add(this.DetailsPanel);
            this.Controls.Add(this.ModePanel);
            this.Controls.Add(this.AddRadio);
            this.Controls.Add(this.EditRadio);
            this.Controls.Add(this.DeleteRadio);
            this.Controls.Add(this.ViewRadio);
            this.Controls.Add(this.MainCombo);
            this.Controls.Add(this.SearchPanel);
            this.Controls.Add(this.SearchBox);
            this.Controls.Add(this.SearchLabel);
            this.Controls.Add(this.CodeLabel);
            this.Controls.Add(this.CodeBox);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameBox);
            this.Controls.Add(this.OwnerGroup);
            this.Controls.Add(this.OwnerPanel);
            this.Controls.Add(this.DealerGroup);
            this.Controls.Add(this.DealerLabel);
            this.Controls.Add(this.serialBox);
            this.Controls.Add(this.DealerTablePanel);
            this.Controls.Add(this.DatesGroup);
            this.Controls.Add(this.DatesPanel);
            this.Controls.Add(this.AcquiredLabel);
            this.Controls.Add(this.DisposedLabel);
            this.Controls.Add(this.PriceLabel);
            this.Controls.Add(this.NotesLabel);
            this.Controls.Add(this.ReceivedLabel);
            this.Controls.Add(this.ShippedLabel);
            this.Controls.Add(this.DateLabel);
            this.Controls.Add(this.TypeLabel);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.PriceBox);
            this.Controls.Add(this.EnableFirstBox);
            this.Controls.Add(this.typeCombo);
            this.Controls.Add(this.StatusCombo);
            this.Controls.Add(this.acquiredDate);
            this.Controls.Add(this.ReceivedCombo);
            this.Controls.Add(this.ActionGroup);
            this.Controls.Add(this.ActionPanel);
            this.Controls.Add(this.ActionLabel);
            this.Controls.Add(this.ActionTypeLabel);
            this.Controls.Add(this.ReasonLabel);
            this.Controls.Add(this.DestinationLabel);
            this.Controls.Add(this.DateOfLabel);
            this.Controls.Add(this.AmountLabel);
            this.Controls.Add(this.AmountBox);
            this.Controls.Add(this.EnableSecondBox);
            this.Controls.Add(this.ActionCombo);
            this.Controls.Add(this.ReasonCombo);
            this.Controls.Add(this.ReferenceLabel);
            this.Controls.Add(this.DisposedDate);
            this.Controls.Add(this.DestinationCombo);
            this.Controls.Add(this.ModelCombo);
            this.Controls.Add(this.ReferencePanel);
            this.Controls.Add(this.ReferenceNumberLabel);
            this.Controls.Add(this.notesBox);
            this.Controls.Add(this.ButtonPanel);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.PrintButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.NewButton);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.NoteBox);
            this.Controls.Add(this.RemarkBox);
            this.Controls.Add(this.ExtraBox);
            this.Controls.Add(this.TagBox);
            this.Controls.Add(this.ExemptCheck);
            this.Controls.Add(this.ExemptLabel);
            this.Controls.Add(this.manufacturerCombo);
            this.Controls.Add(this.CaliberCombo);
            this.Controls.Add(this.TypeManCombo);
            // ManEditFirearm
            this.AutoScroll = true;
            this.Name = "ManEditFirearm";
            this.ClientSize = new global::System.Drawing.Size(820, 700);
            this.Text = "Man Edit Firearm";
            this.ResumeLayout(false);
        }
    }
}
