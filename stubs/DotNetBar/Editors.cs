// Stand-in for DevComponents DotNetBar (not served by any registry): editors (ComboItem, DateTimeInput and its calendar and button settings).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>An item of a ComboBoxEx: text, value, image; the combo box shows its Text.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class ComboItem : Component
    {
        public ComboItem() { }
        public ComboItem(string text) { Text = text; }
        public ComboItem(string text, object value) { Text = text; Value = value; }

        public string Text { get; set; } = "";
        public object Value { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public string Name { get; set; } = "";
        public Color ForeColor { get; set; }
        public Font FontStyle { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>A button shown on an input control (clear, drop-down, free text, custom).</summary>
    public class InputButtonSettings
    {
        public bool Visible { get; set; }
        public bool Enabled { get; set; } = true;
        public string Text { get; set; } = "";
        public string Tooltip { get; set; } = "";
        public Image Image { get; set; }
        public eShortcut Shortcut { get; set; }
        public int DisplayPosition { get; set; }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    /// <summary>Settings of the drop-down calendar of a DateTimeInput.</summary>
    public class MonthCalendarSettings
    {
        public MonthCalendarSettings()
        {
            BackgroundStyle = new ElementStyle();
            CommandsBackgroundStyle = new ElementStyle();
            NavigationBackgroundStyle = new ElementStyle();
        }

        public ElementStyle BackgroundStyle { get; }
        public ElementStyle CommandsBackgroundStyle { get; }
        public ElementStyle NavigationBackgroundStyle { get; }
        public DateTime DisplayMonth { get; set; } = DateTime.Today;
        public Size CalendarDimensions { get; set; } = new Size(1, 1);
        public bool TodayButtonVisible { get; set; }
        public bool ClearButtonVisible { get; set; }
        public DateTime[] AnnuallyMarkedDates { get; set; } = new DateTime[0];
        public DateTime[] MonthlyMarkedDates { get; set; } = new DateTime[0];
        public DateTime[] MarkedDates { get; set; } = new DateTime[0];
        public DayOfWeek[] WeeklyMarkedDays { get; set; } = new DayOfWeek[0];
    }

    /// <summary>A date/time input on DateTimePicker; it can also be empty (IsEmpty), then it shows nothing and ValueObject is null.</summary>
    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        private bool isEmpty;
        private DateTimePickerFormat keptFormat;
        private string keptCustomFormat;

        public DateTimeInput()
        {
            BackgroundStyle = new ElementStyle(this);
            MonthCalendar = new MonthCalendarSettings();
            ButtonClear = new InputButtonSettings();
            ButtonCustom = new InputButtonSettings();
            ButtonCustom2 = new InputButtonSettings();
            ButtonDropDown = new InputButtonSettings { Visible = true };
            ButtonFreeText = new InputButtonSettings();
            Format = DateTimePickerFormat.Short;
        }

        public ElementStyle BackgroundStyle { get; }
        public MonthCalendarSettings MonthCalendar { get; }
        public InputButtonSettings ButtonClear { get; }
        public InputButtonSettings ButtonCustom { get; }
        public InputButtonSettings ButtonCustom2 { get; }
        public InputButtonSettings ButtonDropDown { get; }
        public InputButtonSettings ButtonFreeText { get; }
        public eDotNetBarStyle Style { get; set; }
        public eDateTimeSelectorVisibility DateTimeSelectorVisibility { get; set; }
        public string WatermarkText { get; set; } = "";

        /// <summary>Designers bracket their settings with BeginInit/EndInit; the input applies each setting at once.</summary>
        public void BeginInit() { }
        public void EndInit() { }

        public bool IsPopupCalendarOpen
        {
            get { return false; }
            set { }
        }

        public bool IsEmpty
        {
            get { return isEmpty; }
            set
            {
                if (value == isEmpty) return;
                isEmpty = value;
                if (value)
                {
                    keptFormat = Format;
                    keptCustomFormat = CustomFormat;
                    Format = DateTimePickerFormat.Custom;
                    CustomFormat = " ";
                }
                else
                {
                    CustomFormat = keptCustomFormat;
                    Format = keptFormat;
                }
            }
        }

        /// <summary>The value, or null while empty; null empties the input.</summary>
        public object ValueObject
        {
            get { return isEmpty ? null : (object)Value; }
            set
            {
                if (value == null || value == DBNull.Value) IsEmpty = true;
                else SetValue(Convert.ToDateTime(value));
            }
        }

        /// <summary>Sets the date, leaving the input non-empty.</summary>
        public void SetTextNonNull(DateTime value)
        {
            SetValue(value);
        }

        /// <summary>The date shown (DateTime.MinValue while empty).</summary>
        public DateTime GetTextAsDate()
        {
            return isEmpty ? DateTime.MinValue : Value;
        }

        public void SetValue(DateTime value)
        {
            IsEmpty = false;
            if (value < MinDate) value = MinDate;
            if (value > MaxDate) value = MaxDate;
            Value = value;
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (isEmpty && Focused) IsEmpty = false;
            base.OnValueChanged(eventargs);
        }
    }
}
