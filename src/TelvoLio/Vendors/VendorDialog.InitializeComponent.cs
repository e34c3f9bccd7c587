/*
 * Builds the vendor dialog's controls in one panel, reads each size, position and style from
 * ResourceReader and StringTable, and wires event handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Validator;
using DevComponents.Editors.DateTimeAdv;

using TelvoLio.Controls;
using Singletons;

namespace TelvoLio.Vendors
{
    public partial class VendorDialog : OfficeForm
    {
        #region Components
        /// <summary>
        /// Layout stays suspended while controls are configured, then resumes once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.validationHighlighter = new Highlighter();
            this.dateTimeExpiration = new DateTimeInput();
            this.dateTimeIssued = new DateTimeInput();
            this.cityBox = new ComboBoxBase();
            this.comboBoxType = new ComboBoxBase();
            this.textBoxFFLNumberInput = new TelvoLio.Controls.TextBoxBase();
            this.textBoxFFLNumber = new TelvoLio.Controls.TextBoxBase();
            this.textBoxAddress = new TelvoLio.Controls.TextBoxBase();
            this.textBoxPhone = new TelvoLio.Controls.TextBoxBase();
            this.streetAddressBox = new TelvoLio.Controls.TextBoxBase();
            this.textBoxName = new TelvoLio.Controls.TextBoxBase();
            this.mainPanel = new PanelEx();
            this.buttonSearch = new ButtonX();
            this.buttonSave = new ButtonX();
            this.buttonClear = new ButtonX();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelExpiration = new LabelX();
            this.labelName = new LabelX();
            this.labelFFLNumber = new LabelX();
            this.labelAddress = new LabelX();
            this.labelPhone = new LabelX();
            this.labelContact = new LabelX();
            this.labelCity = new LabelX();
            this.labelState = new LabelX();
            this.labelZip = new LabelX();
            this.labelType = new LabelX();
            this.expiryWarningLabel = new LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeExpiration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeIssued)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // validationHighlighter
            // 
            this.validationHighlighter.ContainerControl = this;
            this.validationHighlighter.FocusHighlightColor = (eHighlightColor)ResourceReader.ReadInt32(5052);
            this.validationHighlighter.LicenseKey = StringTable.ReadInternedString(52996);
            // 
            // dateTimeExpiration
            // 
            this.dateTimeExpiration.BackgroundStyle.Class = StringTable.ReadInternedString(55589);
            this.dateTimeExpiration.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(5056);
            this.dateTimeExpiration.ButtonDropDown.Shortcut = (eShortcut)ResourceReader.ReadInt32(5060);
            this.dateTimeExpiration.ButtonDropDown.Visible = ResourceReader.ReadInt32(5064) != 0;
            this.dateTimeExpiration.CustomFormat = StringTable.ReadInternedString(55636);
            this.dateTimeExpiration.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(5068), (FontStyle)ResourceReader.ReadInt32(5072), (GraphicsUnit)ResourceReader.ReadInt32(5076), (byte)ResourceReader.ReadInt32(5080));
            this.validationHighlighter.SetHighlightOnFocus(this.dateTimeExpiration, ResourceReader.ReadInt32(5084) != 0);
            this.dateTimeExpiration.IsPopupCalendarOpen = ResourceReader.ReadInt32(5088) != 0;
            this.dateTimeExpiration.Location = new Point(ResourceReader.ReadInt32(5092), ResourceReader.ReadInt32(5096));
            this.dateTimeExpiration.MonthCalendar.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(5100);
            this.dateTimeExpiration.MonthCalendar.CalendarDimensions = new Size(ResourceReader.ReadInt32(5104), ResourceReader.ReadInt32(5108));
            this.dateTimeExpiration.MonthCalendar.ClearButtonVisible = ResourceReader.ReadInt32(5112) != 0;
            this.dateTimeExpiration.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = (eColorSchemePart)ResourceReader.ReadInt32(5116);
            this.dateTimeExpiration.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = ResourceReader.ReadInt32(5120);
            this.dateTimeExpiration.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(5124);
            this.dateTimeExpiration.MonthCalendar.CommandsBackgroundStyle.BorderTop = (eStyleBorderType)ResourceReader.ReadInt32(5128);
            this.dateTimeExpiration.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(5132);
            this.dateTimeExpiration.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = ResourceReader.ReadInt32(5136);
            this.dateTimeExpiration.MonthCalendar.CommandsBackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(5140);
            this.dateTimeExpiration.MonthCalendar.DisplayMonth = new DateTime(ResourceReader.ReadInt32(5144), ResourceReader.ReadInt32(5148), ResourceReader.ReadInt32(5152), ResourceReader.ReadInt32(5156), ResourceReader.ReadInt32(5160), ResourceReader.ReadInt32(5164), ResourceReader.ReadInt32(5168));
            this.dateTimeExpiration.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = (eColorSchemePart)ResourceReader.ReadInt32(5172);
            this.dateTimeExpiration.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = ResourceReader.ReadInt32(5176);
            this.dateTimeExpiration.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(5180);
            this.dateTimeExpiration.MonthCalendar.NavigationBackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(5184);
            this.dateTimeExpiration.MonthCalendar.TodayButtonVisible = ResourceReader.ReadInt32(5188) != 0;
            this.dateTimeExpiration.Name = StringTable.ReadInternedString(55653);
            this.dateTimeExpiration.Size = new Size(ResourceReader.ReadInt32(5192), ResourceReader.ReadInt32(5196));
            this.dateTimeExpiration.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(5200);
            this.dateTimeExpiration.TabIndex = ResourceReader.ReadInt32(5204);
            // 
            // dateTimeIssued
            // 
            this.dateTimeIssued.BackgroundStyle.Class = StringTable.ReadInternedString(55589);
            this.dateTimeIssued.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(5208);
            this.dateTimeIssued.ButtonDropDown.Shortcut = (eShortcut)ResourceReader.ReadInt32(5212);
            this.dateTimeIssued.ButtonDropDown.Visible = ResourceReader.ReadInt32(5216) != 0;
            this.dateTimeIssued.CustomFormat = StringTable.ReadInternedString(55636);
            this.dateTimeIssued.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(5220), (FontStyle)ResourceReader.ReadInt32(5224), (GraphicsUnit)ResourceReader.ReadInt32(5228), (byte)ResourceReader.ReadInt32(5232));
            this.validationHighlighter.SetHighlightOnFocus(this.dateTimeIssued, ResourceReader.ReadInt32(5236) != 0);
            this.dateTimeIssued.IsPopupCalendarOpen = ResourceReader.ReadInt32(5240) != 0;
            this.dateTimeIssued.Location = new Point(ResourceReader.ReadInt32(5244), ResourceReader.ReadInt32(5248));
            this.dateTimeIssued.MonthCalendar.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(5252);
            this.dateTimeIssued.MonthCalendar.CalendarDimensions = new Size(ResourceReader.ReadInt32(5256), ResourceReader.ReadInt32(5260));
            this.dateTimeIssued.MonthCalendar.ClearButtonVisible = ResourceReader.ReadInt32(5264) != 0;
            this.dateTimeIssued.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = (eColorSchemePart)ResourceReader.ReadInt32(5268);
            this.dateTimeIssued.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = ResourceReader.ReadInt32(5272);
            this.dateTimeIssued.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(5276);
            this.dateTimeIssued.MonthCalendar.CommandsBackgroundStyle.BorderTop = (eStyleBorderType)ResourceReader.ReadInt32(5280);
            this.dateTimeIssued.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(5284);
            this.dateTimeIssued.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = ResourceReader.ReadInt32(5288);
            this.dateTimeIssued.MonthCalendar.CommandsBackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(5292);
            this.dateTimeIssued.MonthCalendar.DisplayMonth = new DateTime(ResourceReader.ReadInt32(5296), ResourceReader.ReadInt32(5300), ResourceReader.ReadInt32(5304), ResourceReader.ReadInt32(5308), ResourceReader.ReadInt32(5312), ResourceReader.ReadInt32(5316), ResourceReader.ReadInt32(5320));
            this.dateTimeIssued.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = (eColorSchemePart)ResourceReader.ReadInt32(5324);
            this.dateTimeIssued.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = ResourceReader.ReadInt32(5328);
            this.dateTimeIssued.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(5332);
            this.dateTimeIssued.MonthCalendar.NavigationBackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(5336);
            this.dateTimeIssued.MonthCalendar.TodayButtonVisible = ResourceReader.ReadInt32(5340) != 0;
            this.dateTimeIssued.Name = StringTable.ReadInternedString(55704);
            this.dateTimeIssued.Size = new Size(ResourceReader.ReadInt32(5344), ResourceReader.ReadInt32(5348));
            this.dateTimeIssued.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(5352);
            this.dateTimeIssued.TabIndex = ResourceReader.ReadInt32(5356);
            this.dateTimeIssued.ValueChanged += new EventHandler(this.UpdateExpiryWarning);
            // 
            // cityBox
            // 
            this.cityBox.ComboType = (ComboTypeEnum)ResourceReader.ReadInt32(5360);
            this.cityBox.DisplayMember = StringTable.ReadInternedString(55759);
            this.cityBox.DrawMode = (DrawMode)ResourceReader.ReadInt32(5364);
            this.cityBox.FieldName = "";
            this.cityBox.FormattingEnabled = ResourceReader.ReadInt32(5368) != 0;
            this.validationHighlighter.SetHighlightOnFocus(this.cityBox, ResourceReader.ReadInt32(5372) != 0);
            this.cityBox.ItemHeight = ResourceReader.ReadInt32(5376);
            this.cityBox.Location = new Point(ResourceReader.ReadInt32(5380), ResourceReader.ReadInt32(5384));
            this.cityBox.Mandatory = ResourceReader.ReadInt32(5388) != 0;
            this.cityBox.Name = StringTable.ReadInternedString(55768);
            this.cityBox.Query = "";
            this.cityBox.Size = new Size(ResourceReader.ReadInt32(5392), ResourceReader.ReadInt32(5396));
            this.cityBox.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(5400);
            this.cityBox.TabIndex = ResourceReader.ReadInt32(5404);
            // 
            // comboBoxType
            // 
            this.comboBoxType.ComboType = (ComboTypeEnum)ResourceReader.ReadInt32(5408);
            this.comboBoxType.DisplayMember = StringTable.ReadInternedString(55759);
            this.comboBoxType.DrawMode = (DrawMode)ResourceReader.ReadInt32(5412);
            this.comboBoxType.FieldName = "";
            this.comboBoxType.FormattingEnabled = ResourceReader.ReadInt32(5416) != 0;
            this.validationHighlighter.SetHighlightOnFocus(this.comboBoxType, ResourceReader.ReadInt32(5420) != 0);
            this.comboBoxType.ItemHeight = ResourceReader.ReadInt32(5424);
            this.comboBoxType.Location = new Point(ResourceReader.ReadInt32(5428), ResourceReader.ReadInt32(5432));
            this.comboBoxType.Mandatory = ResourceReader.ReadInt32(5436) != 0;
            this.comboBoxType.Name = StringTable.ReadInternedString(55795);
            this.comboBoxType.Query = "";
            this.comboBoxType.Size = new Size(ResourceReader.ReadInt32(5440), ResourceReader.ReadInt32(5444));
            this.comboBoxType.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(5448);
            this.comboBoxType.TabIndex = ResourceReader.ReadInt32(5452);
            // 
            // textBoxFFLNumberInput
            // 
            this.textBoxFFLNumberInput.Border.Class = StringTable.ReadInternedString(55820);
            this.textBoxFFLNumberInput.Border.CornerType = (eCornerType)ResourceReader.ReadInt32(5456);
            this.textBoxFFLNumberInput.CharacterCasing = (CharacterCasing)ResourceReader.ReadInt32(5460);
            this.textBoxFFLNumberInput.ControlType = (ControlTypeEnum)ResourceReader.ReadInt32(5464);
            this.textBoxFFLNumberInput.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(5468), (FontStyle)ResourceReader.ReadInt32(5472), (GraphicsUnit)ResourceReader.ReadInt32(5476), (byte)ResourceReader.ReadInt32(5480));
            this.textBoxFFLNumberInput.FormatInput = ResourceReader.ReadInt32(5484) != 0;
            this.validationHighlighter.SetHighlightOnFocus(this.textBoxFFLNumberInput, ResourceReader.ReadInt32(5488) != 0);
            this.textBoxFFLNumberInput.Location = new Point(ResourceReader.ReadInt32(5492), ResourceReader.ReadInt32(5496));
            this.textBoxFFLNumberInput.MaxLength = ResourceReader.ReadInt32(5500);
            this.textBoxFFLNumberInput.Name = StringTable.ReadInternedString(55847);
            this.textBoxFFLNumberInput.Size = new Size(ResourceReader.ReadInt32(5504), ResourceReader.ReadInt32(5508));
            this.textBoxFFLNumberInput.TabIndex = ResourceReader.ReadInt32(5512);
            this.textBoxFFLNumberInput.WatermarkText = StringTable.ReadInternedString(55868);
            this.textBoxFFLNumberInput.WatermarkType = (MarkTextEnum)ResourceReader.ReadInt32(5516);
            this.textBoxFFLNumberInput.Validated += new EventHandler(this.OnFFLNumberValidating);
            // 
            // textBoxFFLNumber
            // 
            this.textBoxFFLNumber.Border.Class = StringTable.ReadInternedString(55820);
            this.textBoxFFLNumber.Border.CornerType = (eCornerType)ResourceReader.ReadInt32(5520);
            this.textBoxFFLNumber.CharacterCasing = (CharacterCasing)ResourceReader.ReadInt32(5524);
            this.textBoxFFLNumber.ControlType = (ControlTypeEnum)ResourceReader.ReadInt32(5528);
            this.textBoxFFLNumber.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(5532), (FontStyle)ResourceReader.ReadInt32(5536), (GraphicsUnit)ResourceReader.ReadInt32(5540), (byte)ResourceReader.ReadInt32(5544));
            this.textBoxFFLNumber.FormatInput = ResourceReader.ReadInt32(5548) != 0;
            this.validationHighlighter.SetHighlightOnFocus(this.textBoxFFLNumber, ResourceReader.ReadInt32(5552) != 0);
            this.textBoxFFLNumber.Location = new Point(ResourceReader.ReadInt32(5556), ResourceReader.ReadInt32(5560));
            this.textBoxFFLNumber.MaxLength = ResourceReader.ReadInt32(5564);
            this.textBoxFFLNumber.Name = StringTable.ReadInternedString(55963);
            this.textBoxFFLNumber.Size = new Size(ResourceReader.ReadInt32(5568), ResourceReader.ReadInt32(5572));
            this.textBoxFFLNumber.TabIndex = ResourceReader.ReadInt32(5576);
            this.textBoxFFLNumber.WatermarkText = StringTable.ReadInternedString(55996);
            this.textBoxFFLNumber.WatermarkType = (MarkTextEnum)ResourceReader.ReadInt32(5580);
            this.textBoxFFLNumber.Leave += new EventHandler(this.OnFflNumberLeave);
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Border.Class = StringTable.ReadInternedString(55820);
            this.textBoxAddress.Border.CornerType = (eCornerType)ResourceReader.ReadInt32(5584);
            this.textBoxAddress.CharacterCasing = (CharacterCasing)ResourceReader.ReadInt32(5588);
            this.textBoxAddress.ControlType = (ControlTypeEnum)ResourceReader.ReadInt32(5592);
            this.textBoxAddress.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(5596), (FontStyle)ResourceReader.ReadInt32(5600), (GraphicsUnit)ResourceReader.ReadInt32(5604), (byte)ResourceReader.ReadInt32(5608));
            this.textBoxAddress.FormatInput = ResourceReader.ReadInt32(5612) != 0;
            this.validationHighlighter.SetHighlightOnFocus(this.textBoxAddress, ResourceReader.ReadInt32(5616) != 0);
            this.textBoxAddress.Location = new Point(ResourceReader.ReadInt32(5620), ResourceReader.ReadInt32(5624));
            this.textBoxAddress.MaxLength = ResourceReader.ReadInt32(5628);
            this.textBoxAddress.Name = StringTable.ReadInternedString(56093);
            this.textBoxAddress.Size = new Size(ResourceReader.ReadInt32(5632), ResourceReader.ReadInt32(5636));
            this.textBoxAddress.TabIndex = ResourceReader.ReadInt32(5640);
            this.textBoxAddress.WatermarkText = StringTable.ReadInternedString(56118);
            this.textBoxAddress.WatermarkType = (MarkTextEnum)ResourceReader.ReadInt32(5644);
            // 
            // textBoxPhone
            // 
            this.textBoxPhone.Border.Class = StringTable.ReadInternedString(55820);
            this.textBoxPhone.Border.CornerType = (eCornerType)ResourceReader.ReadInt32(5648);
            this.textBoxPhone.CausesValidation = ResourceReader.ReadInt32(5652) != 0;
            this.textBoxPhone.CharacterCasing = (CharacterCasing)ResourceReader.ReadInt32(5656);
            this.textBoxPhone.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(5660), (FontStyle)ResourceReader.ReadInt32(5664), (GraphicsUnit)ResourceReader.ReadInt32(5668), (byte)ResourceReader.ReadInt32(5672));
            this.textBoxPhone.FormatInput = ResourceReader.ReadInt32(5676) != 0;
            this.validationHighlighter.SetHighlightOnFocus(this.textBoxPhone, ResourceReader.ReadInt32(5680) != 0);
            this.textBoxPhone.Location = new Point(ResourceReader.ReadInt32(5684), ResourceReader.ReadInt32(5688));
            this.textBoxPhone.MaxLength = ResourceReader.ReadInt32(5692);
            this.textBoxPhone.Name = StringTable.ReadInternedString(56213);
            this.textBoxPhone.Size = new Size(ResourceReader.ReadInt32(5696), ResourceReader.ReadInt32(5700));
            this.textBoxPhone.TabIndex = ResourceReader.ReadInt32(5704);
            this.textBoxPhone.WatermarkText = StringTable.ReadInternedString(56242);
            this.textBoxPhone.WatermarkType = (MarkTextEnum)ResourceReader.ReadInt32(5708);
            // 
            // streetAddressBox
            // 
            this.streetAddressBox.Border.Class = StringTable.ReadInternedString(55820);
            this.streetAddressBox.Border.CornerType = (eCornerType)ResourceReader.ReadInt32(5712);
            this.streetAddressBox.CausesValidation = ResourceReader.ReadInt32(5716) != 0;
            this.streetAddressBox.CharacterCasing = (CharacterCasing)ResourceReader.ReadInt32(5720);
            this.streetAddressBox.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(5724), (FontStyle)ResourceReader.ReadInt32(5728), (GraphicsUnit)ResourceReader.ReadInt32(5732), (byte)ResourceReader.ReadInt32(5736));
            this.streetAddressBox.FormatInput = ResourceReader.ReadInt32(5740) != 0;
            this.validationHighlighter.SetHighlightOnFocus(this.streetAddressBox, ResourceReader.ReadInt32(5744) != 0);
            this.streetAddressBox.Location = new Point(ResourceReader.ReadInt32(5748), ResourceReader.ReadInt32(5752));
            this.streetAddressBox.MaxLength = ResourceReader.ReadInt32(5756);
            this.streetAddressBox.Name = StringTable.ReadInternedString(56339);
            this.streetAddressBox.Size = new Size(ResourceReader.ReadInt32(5760), ResourceReader.ReadInt32(5764));
            this.streetAddressBox.TabIndex = ResourceReader.ReadInt32(5768);
            this.streetAddressBox.WatermarkText = StringTable.ReadInternedString(56368);
            this.streetAddressBox.WatermarkType = (MarkTextEnum)ResourceReader.ReadInt32(5772);
            // 
            // textBoxName
            // 
            this.textBoxName.Border.Class = StringTable.ReadInternedString(55820);
            this.textBoxName.Border.CornerType = (eCornerType)ResourceReader.ReadInt32(5776);
            this.textBoxName.CausesValidation = ResourceReader.ReadInt32(5780) != 0;
            this.textBoxName.CharacterCasing = (CharacterCasing)ResourceReader.ReadInt32(5784);
            this.textBoxName.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(5788), (FontStyle)ResourceReader.ReadInt32(5792), (GraphicsUnit)ResourceReader.ReadInt32(5796), (byte)ResourceReader.ReadInt32(5800));
            this.textBoxName.FormatInput = ResourceReader.ReadInt32(5804) != 0;
            this.validationHighlighter.SetHighlightOnFocus(this.textBoxName, ResourceReader.ReadInt32(5808) != 0);
            this.textBoxName.Location = new Point(ResourceReader.ReadInt32(5812), ResourceReader.ReadInt32(5816));
            this.textBoxName.MaxLength = ResourceReader.ReadInt32(5820);
            this.textBoxName.Name = StringTable.ReadInternedString(56465);
            this.textBoxName.Size = new Size(ResourceReader.ReadInt32(5824), ResourceReader.ReadInt32(5828));
            this.textBoxName.TabIndex = ResourceReader.ReadInt32(5832);
            this.textBoxName.WatermarkText = StringTable.ReadInternedString(56368);
            this.textBoxName.WatermarkType = (MarkTextEnum)ResourceReader.ReadInt32(5836);
            // 
            // mainPanel
            // 
            this.mainPanel.CanvasColor = SystemColors.Control;
            this.mainPanel.ColorSchemeStyle = (eDotNetBarStyle)ResourceReader.ReadInt32(5840);
            this.mainPanel.Controls.Add(this.cityBox);
            this.mainPanel.Controls.Add(this.comboBoxType);
            this.mainPanel.Controls.Add(this.buttonSearch);
            this.mainPanel.Controls.Add(this.buttonSave);
            this.mainPanel.Controls.Add(this.buttonClear);
            this.mainPanel.Controls.Add(this.buttonCancel);
            this.mainPanel.Controls.Add(this.dateTimeExpiration);
            this.mainPanel.Controls.Add(this.labelExpiration);
            this.mainPanel.Controls.Add(this.dateTimeIssued);
            this.mainPanel.Controls.Add(this.textBoxFFLNumberInput);
            this.mainPanel.Controls.Add(this.textBoxFFLNumber);
            this.mainPanel.Controls.Add(this.textBoxAddress);
            this.mainPanel.Controls.Add(this.textBoxPhone);
            this.mainPanel.Controls.Add(this.streetAddressBox);
            this.mainPanel.Controls.Add(this.textBoxName);
            this.mainPanel.Controls.Add(this.labelName);
            this.mainPanel.Controls.Add(this.labelFFLNumber);
            this.mainPanel.Controls.Add(this.labelAddress);
            this.mainPanel.Controls.Add(this.labelPhone);
            this.mainPanel.Controls.Add(this.labelContact);
            this.mainPanel.Controls.Add(this.labelCity);
            this.mainPanel.Controls.Add(this.labelState);
            this.mainPanel.Controls.Add(this.labelZip);
            this.mainPanel.Controls.Add(this.labelType);
            this.mainPanel.Controls.Add(this.expiryWarningLabel);
            this.mainPanel.DisabledBackColor = Color.Empty;
            this.mainPanel.Dock = (DockStyle)ResourceReader.ReadInt32(5844);
            this.mainPanel.Location = new Point(ResourceReader.ReadInt32(5848), ResourceReader.ReadInt32(5852));
            this.mainPanel.Name = StringTable.ReadInternedString(52865);
            this.mainPanel.Size = new Size(ResourceReader.ReadInt32(5856), ResourceReader.ReadInt32(5860));
            this.mainPanel.Style.Alignment = (StringAlignment)ResourceReader.ReadInt32(5864);
            this.mainPanel.Style.BackColor1.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(5868);
            this.mainPanel.Style.BackColor2.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(5872);
            this.mainPanel.Style.Border = (eBorderType)ResourceReader.ReadInt32(5876);
            this.mainPanel.Style.BorderColor.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(5880);
            this.mainPanel.Style.ForeColor.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(5884);
            this.mainPanel.Style.GradientAngle = ResourceReader.ReadInt32(5888);
            this.mainPanel.TabIndex = ResourceReader.ReadInt32(5892);
            // 
            // buttonSearch
            // 
            this.buttonSearch.AccessibleRole = (AccessibleRole)ResourceReader.ReadInt32(5896);
            this.buttonSearch.Anchor = (AnchorStyles)ResourceReader.ReadInt32(5900);
            this.buttonSearch.ColorTable = (eButtonColor)ResourceReader.ReadInt32(5904);
            this.buttonSearch.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(5908), (FontStyle)ResourceReader.ReadInt32(5912), (GraphicsUnit)ResourceReader.ReadInt32(5916), (byte)ResourceReader.ReadInt32(5920));
            this.buttonSearch.Location = new Point(ResourceReader.ReadInt32(5924), ResourceReader.ReadInt32(5928));
            this.buttonSearch.Name = StringTable.ReadInternedString(56488);
            this.buttonSearch.Size = new Size(ResourceReader.ReadInt32(5932), ResourceReader.ReadInt32(5936));
            this.buttonSearch.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(5940);
            this.buttonSearch.TabIndex = ResourceReader.ReadInt32(5944);
            this.buttonSearch.Text = StringTable.ReadInternedString(56511);
            this.buttonSearch.Click += new EventHandler(this.OnFormLoad);
            // 
            // buttonSave
            // 
            this.buttonSave.AccessibleRole = (AccessibleRole)ResourceReader.ReadInt32(5948);
            this.buttonSave.Anchor = (AnchorStyles)ResourceReader.ReadInt32(5952);
            this.buttonSave.ColorTable = (eButtonColor)ResourceReader.ReadInt32(5956);
            this.buttonSave.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(5960), (FontStyle)ResourceReader.ReadInt32(5964), (GraphicsUnit)ResourceReader.ReadInt32(5968), (byte)ResourceReader.ReadInt32(5972));
            this.buttonSave.Location = new Point(ResourceReader.ReadInt32(5976), ResourceReader.ReadInt32(5980));
            this.buttonSave.Name = StringTable.ReadInternedString(56526);
            this.buttonSave.Size = new Size(ResourceReader.ReadInt32(5984), ResourceReader.ReadInt32(5988));
            this.buttonSave.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(5992);
            this.buttonSave.TabIndex = ResourceReader.ReadInt32(5996);
            this.buttonSave.Text = StringTable.ReadInternedString(56547);
            this.buttonSave.Click += new EventHandler(this.OnSaveClick);
            // 
            // buttonClear
            // 
            this.buttonClear.AccessibleRole = (AccessibleRole)ResourceReader.ReadInt32(6000);
            this.buttonClear.Anchor = (AnchorStyles)ResourceReader.ReadInt32(6004);
            this.buttonClear.ColorTable = (eButtonColor)ResourceReader.ReadInt32(6008);
            this.buttonClear.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(6012), (FontStyle)ResourceReader.ReadInt32(6016), (GraphicsUnit)ResourceReader.ReadInt32(6020), (byte)ResourceReader.ReadInt32(6024));
            this.buttonClear.Location = new Point(ResourceReader.ReadInt32(6028), ResourceReader.ReadInt32(6032));
            this.buttonClear.Name = StringTable.ReadInternedString(56558);
            this.buttonClear.Size = new Size(ResourceReader.ReadInt32(6036), ResourceReader.ReadInt32(6040));
            this.buttonClear.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(6044);
            this.buttonClear.TabIndex = ResourceReader.ReadInt32(6048);
            this.buttonClear.Text = StringTable.ReadInternedString(56581);
            this.buttonClear.Click += new EventHandler(this.OnClearClick);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = Color.Transparent;
            this.buttonCancel.BackgroundImage = global::TelvoLio.Utility.Properties.Resources.VerifyFfl;
            this.buttonCancel.BackgroundImageLayout = (ImageLayout)ResourceReader.ReadInt32(6052);
            this.buttonCancel.FlatAppearance.BorderSize = ResourceReader.ReadInt32(6056);
            this.buttonCancel.FlatStyle = (FlatStyle)ResourceReader.ReadInt32(6060);
            this.buttonCancel.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(6064), (FontStyle)ResourceReader.ReadInt32(6068), (GraphicsUnit)ResourceReader.ReadInt32(6072), (byte)ResourceReader.ReadInt32(6076));
            this.buttonCancel.Location = new Point(ResourceReader.ReadInt32(6080), ResourceReader.ReadInt32(6084));
            this.buttonCancel.Name = StringTable.ReadInternedString(56594);
            this.buttonCancel.Size = new Size(ResourceReader.ReadInt32(6088), ResourceReader.ReadInt32(6092));
            this.buttonCancel.TabIndex = ResourceReader.ReadInt32(6096);
            this.buttonCancel.UseVisualStyleBackColor = ResourceReader.ReadInt32(6100) != 0;
            this.buttonCancel.Click += new EventHandler(this.OnVerifyFflClick);
            // 
            // labelExpiration
            // 
            this.labelExpiration.AutoSize = ResourceReader.ReadInt32(6104) != 0;
            this.labelExpiration.BackColor = Color.Transparent;
            this.labelExpiration.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(6108);
            this.labelExpiration.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(6112), (FontStyle)ResourceReader.ReadInt32(6116), (GraphicsUnit)ResourceReader.ReadInt32(6120), (byte)ResourceReader.ReadInt32(6124));
            this.labelExpiration.Location = new Point(ResourceReader.ReadInt32(6128), ResourceReader.ReadInt32(6132));
            this.labelExpiration.Name = StringTable.ReadInternedString(52958);
            this.labelExpiration.Size = new Size(ResourceReader.ReadInt32(6136), ResourceReader.ReadInt32(6140));
            this.labelExpiration.TabIndex = ResourceReader.ReadInt32(6144);
            this.labelExpiration.Text = StringTable.ReadInternedString(56619);
            // 
            // labelName
            // 
            this.labelName.AutoSize = ResourceReader.ReadInt32(6148) != 0;
            this.labelName.BackColor = Color.Transparent;
            this.labelName.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(6152);
            this.labelName.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(6156), (FontStyle)ResourceReader.ReadInt32(6160), (GraphicsUnit)ResourceReader.ReadInt32(6164), (byte)ResourceReader.ReadInt32(6168));
            this.labelName.Location = new Point(ResourceReader.ReadInt32(6172), ResourceReader.ReadInt32(6176));
            this.labelName.Name = StringTable.ReadInternedString(56644);
            this.labelName.Size = new Size(ResourceReader.ReadInt32(6180), ResourceReader.ReadInt32(6184));
            this.labelName.TabIndex = ResourceReader.ReadInt32(6188);
            this.labelName.Text = StringTable.ReadInternedString(56659);
            // 
            // labelFFLNumber
            // 
            this.labelFFLNumber.AutoSize = ResourceReader.ReadInt32(6192) != 0;
            this.labelFFLNumber.BackColor = Color.Transparent;
            this.labelFFLNumber.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(6196);
            this.labelFFLNumber.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(6200), (FontStyle)ResourceReader.ReadInt32(6204), (GraphicsUnit)ResourceReader.ReadInt32(6208), (byte)ResourceReader.ReadInt32(6212));
            this.labelFFLNumber.Location = new Point(ResourceReader.ReadInt32(6216), ResourceReader.ReadInt32(6220));
            this.labelFFLNumber.Name = StringTable.ReadInternedString(56682);
            this.labelFFLNumber.Size = new Size(ResourceReader.ReadInt32(6224), ResourceReader.ReadInt32(6228));
            this.labelFFLNumber.TabIndex = ResourceReader.ReadInt32(6232);
            this.labelFFLNumber.Text = StringTable.ReadInternedString(56699);
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = ResourceReader.ReadInt32(6236) != 0;
            this.labelAddress.BackColor = Color.Transparent;
            this.labelAddress.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(6240);
            this.labelAddress.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(6244), (FontStyle)ResourceReader.ReadInt32(6248), (GraphicsUnit)ResourceReader.ReadInt32(6252), (byte)ResourceReader.ReadInt32(6256));
            this.labelAddress.Location = new Point(ResourceReader.ReadInt32(6260), ResourceReader.ReadInt32(6264));
            this.labelAddress.Name = StringTable.ReadInternedString(56712);
            this.labelAddress.Size = new Size(ResourceReader.ReadInt32(6268), ResourceReader.ReadInt32(6272));
            this.labelAddress.TabIndex = ResourceReader.ReadInt32(6276);
            this.labelAddress.Text = StringTable.ReadInternedString(56729);
            // 
            // labelPhone
            // 
            this.labelPhone.AutoSize = ResourceReader.ReadInt32(6280) != 0;
            this.labelPhone.BackColor = Color.Transparent;
            this.labelPhone.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(6284);
            this.labelPhone.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(6288), (FontStyle)ResourceReader.ReadInt32(6292), (GraphicsUnit)ResourceReader.ReadInt32(6296), (byte)ResourceReader.ReadInt32(6300));
            this.labelPhone.Location = new Point(ResourceReader.ReadInt32(6304), ResourceReader.ReadInt32(6308));
            this.labelPhone.Name = StringTable.ReadInternedString(56738);
            this.labelPhone.Size = new Size(ResourceReader.ReadInt32(6312), ResourceReader.ReadInt32(6316));
            this.labelPhone.TabIndex = ResourceReader.ReadInt32(6320);
            this.labelPhone.Text = StringTable.ReadInternedString(56755);
            // 
            // labelContact
            // 
            this.labelContact.AutoSize = ResourceReader.ReadInt32(6324) != 0;
            this.labelContact.BackColor = Color.Transparent;
            this.labelContact.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(6328);
            this.labelContact.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(6332), (FontStyle)ResourceReader.ReadInt32(6336), (GraphicsUnit)ResourceReader.ReadInt32(6340), (byte)ResourceReader.ReadInt32(6344));
            this.labelContact.Location = new Point(ResourceReader.ReadInt32(6348), ResourceReader.ReadInt32(6352));
            this.labelContact.Name = StringTable.ReadInternedString(56764);
            this.labelContact.Size = new Size(ResourceReader.ReadInt32(6356), ResourceReader.ReadInt32(6360));
            this.labelContact.TabIndex = ResourceReader.ReadInt32(6364);
            this.labelContact.Text = StringTable.ReadInternedString(56781);
            // 
            // labelCity
            // 
            this.labelCity.AutoSize = ResourceReader.ReadInt32(6368) != 0;
            this.labelCity.BackColor = Color.Transparent;
            this.labelCity.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(6372);
            this.labelCity.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(6376), (FontStyle)ResourceReader.ReadInt32(6380), (GraphicsUnit)ResourceReader.ReadInt32(6384), (byte)ResourceReader.ReadInt32(6388));
            this.labelCity.Location = new Point(ResourceReader.ReadInt32(6392), ResourceReader.ReadInt32(6396));
            this.labelCity.Name = StringTable.ReadInternedString(56794);
            this.labelCity.Size = new Size(ResourceReader.ReadInt32(6400), ResourceReader.ReadInt32(6404));
            this.labelCity.TabIndex = ResourceReader.ReadInt32(6408);
            this.labelCity.Text = StringTable.ReadInternedString(56811);
            // 
            // labelState
            // 
            this.labelState.AutoSize = ResourceReader.ReadInt32(6412) != 0;
            this.labelState.BackColor = Color.Transparent;
            this.labelState.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(6416);
            this.labelState.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(6420), (FontStyle)ResourceReader.ReadInt32(6424), (GraphicsUnit)ResourceReader.ReadInt32(6428), (byte)ResourceReader.ReadInt32(6432));
            this.labelState.Location = new Point(ResourceReader.ReadInt32(6436), ResourceReader.ReadInt32(6440));
            this.labelState.Name = StringTable.ReadInternedString(56822);
            this.labelState.Size = new Size(ResourceReader.ReadInt32(6444), ResourceReader.ReadInt32(6448));
            this.labelState.TabIndex = ResourceReader.ReadInt32(6452);
            this.labelState.Text = StringTable.ReadInternedString(56839);
            // 
            // labelZip
            // 
            this.labelZip.AutoSize = ResourceReader.ReadInt32(6456) != 0;
            this.labelZip.BackColor = Color.Transparent;
            this.labelZip.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(6460);
            this.labelZip.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(6464), (FontStyle)ResourceReader.ReadInt32(6468), (GraphicsUnit)ResourceReader.ReadInt32(6472), (byte)ResourceReader.ReadInt32(6476));
            this.labelZip.Location = new Point(ResourceReader.ReadInt32(6480), ResourceReader.ReadInt32(6484));
            this.labelZip.Name = StringTable.ReadInternedString(56874);
            this.labelZip.Size = new Size(ResourceReader.ReadInt32(6488), ResourceReader.ReadInt32(6492));
            this.labelZip.TabIndex = ResourceReader.ReadInt32(6496);
            this.labelZip.Text = StringTable.ReadInternedString(56891);
            // 
            // labelType
            // 
            this.labelType.AutoSize = ResourceReader.ReadInt32(6500) != 0;
            this.labelType.BackColor = Color.Transparent;
            this.labelType.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(6504);
            this.labelType.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(6508), (FontStyle)ResourceReader.ReadInt32(6512), (GraphicsUnit)ResourceReader.ReadInt32(6516), (byte)ResourceReader.ReadInt32(6520));
            this.labelType.Location = new Point(ResourceReader.ReadInt32(6524), ResourceReader.ReadInt32(6528));
            this.labelType.Name = StringTable.ReadInternedString(56926);
            this.labelType.Size = new Size(ResourceReader.ReadInt32(6532), ResourceReader.ReadInt32(6536));
            this.labelType.TabIndex = ResourceReader.ReadInt32(6540);
            this.labelType.Text = StringTable.ReadInternedString(56943);
            // 
            // expiryWarningLabel
            // 
            this.expiryWarningLabel.AutoSize = ResourceReader.ReadInt32(6544) != 0;
            this.expiryWarningLabel.BackColor = Color.Transparent;
            this.expiryWarningLabel.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(6548);
            this.expiryWarningLabel.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(6552), (FontStyle)ResourceReader.ReadInt32(6556), (GraphicsUnit)ResourceReader.ReadInt32(6560), (byte)ResourceReader.ReadInt32(6564));
            this.expiryWarningLabel.ForeColor = Color.Red;
            this.expiryWarningLabel.Location = new Point(ResourceReader.ReadInt32(6568), ResourceReader.ReadInt32(6572));
            this.expiryWarningLabel.Name = StringTable.ReadInternedString(56968);
            this.expiryWarningLabel.Size = new Size(ResourceReader.ReadInt32(6576), ResourceReader.ReadInt32(6580));
            this.expiryWarningLabel.TabIndex = ResourceReader.ReadInt32(6584);
            this.expiryWarningLabel.Text = StringTable.ReadInternedString(56993);
            this.expiryWarningLabel.TextAlignment = (StringAlignment)ResourceReader.ReadInt32(6588);
            this.expiryWarningLabel.Visible = ResourceReader.ReadInt32(6592) != 0;
            // 
            // VendorDialog
            // 
            this.AutoScaleDimensions = new SizeF(ResourceReader.ReadSingle(6596), ResourceReader.ReadSingle(6600));
            this.AutoScaleMode = (AutoScaleMode)ResourceReader.ReadInt32(6604);
            this.ClientSize = new Size(ResourceReader.ReadInt32(6608), ResourceReader.ReadInt32(6612));
            this.ControlBox = ResourceReader.ReadInt32(6616) != 0;
            this.Controls.Add(this.mainPanel);
            this.EnableGlass = ResourceReader.ReadInt32(6620) != 0;
            this.FormBorderStyle = (FormBorderStyle)ResourceReader.ReadInt32(6624);
            this.Name = StringTable.ReadInternedString(57008);
            this.StartPosition = (FormStartPosition)ResourceReader.ReadInt32(6628);
            this.Text = StringTable.ReadInternedString(57033);
            this.Load += new EventHandler(this.OnVendorDialogLoad);
            this.Shown += new EventHandler(this.OnFFLNumberEnter);
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeExpiration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeIssued)).EndInit();
            this.mainPanel.ResumeLayout(ResourceReader.ReadInt32(6632) != 0);
            this.mainPanel.PerformLayout();
            this.ResumeLayout(ResourceReader.ReadInt32(6636) != 0);
        }

        #endregion
    }
}
