using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using TelvoLio.Controls;
using TelvoLio.Utility;

namespace TelvoLio
{
    /// <summary>
    /// The buyer's details that the manual 4473 disposition asks once per batch (Manual4473's
    /// SubmitManual4473Records): sex, place of birth, ethnicity and race marks, the ID, the birth
    /// date, the event and the FFL notes. Its designer part is DispositionManual4473.cs; the fields,
    /// handlers and results here are written from that part and from what Manual4473 reads back.
    /// </summary>
    public partial class DispositionManual4473
    {
        public LabelX labelX1, labelX2, labelX3, labelX4, labelX5, labelX6, labelX7, labelX8, labelX9, labelX10, labelX11, labelX12;
        public LabelX labelX13, labelX14, labelX15, labelX16, labelX17, labelX18, labelX19, labelX20, labelX21, labelX22, labelX23;
        public TelvoLio.Controls.TextBoxBase textBoxXPlaceOfBirth, textBoxXIdNumber, textBoxXIdIssue, textBoxXFFLNotes;
        public TextBoxX textBoxXMale, textBoxXFemale, textBoxXNonBinary, textBoxXHispanic, textBoxXNonHispanic;
        public TextBoxX textBoxXAlaska, textBoxXAsian, textBoxXAfrican, textBoxXWhite, textBoxXHawaiin;
        public ButtonX buttonX1, buttonX2;
        // comboBoxEx1 lists the twelve months (its ComboItems), comboBoxEx2 the years and comboBoxEx3 the days.
        public ComboBoxEx comboBoxEx1, comboBoxEx2, comboBoxEx3;
        public ComboItem comboItem1, comboItem2, comboItem3, comboItem4, comboItem5, comboItem6, comboItem7, comboItem8, comboItem9, comboItem10, comboItem11, comboItem12;
        public ComboBoxBase comboBoxExEvent, comboBoxExIDType;

        /// <summary>The birth date chosen in the month, day and year boxes.</summary>
        public DateTime birthDate;

        /// <summary>The id of the event chosen (0 when none).</summary>
        public int eventID;

        /// <summary>True when the window was closed without saving.</summary>
        public bool cancelled = true;

        public DispositionManual4473()
        {
            InitializeComponent();
        }

        private void DispositionManual4473_Load(object sender, EventArgs e)
        {
            comboBoxEx2.Items.Clear();
            for (int year = DateTime.Today.Year; year >= DateTime.Today.Year - 100; year--)
            {
                comboBoxEx2.Items.Add(year.ToString());
            }
            FillDays();
        }

        /// <summary>Lists the days of the chosen month and year in the day box, keeping the chosen day where it exists.</summary>
        private void FillDays()
        {
            int year = comboBoxEx2.SelectedItem != null ? Convert.ToInt32(comboBoxEx2.SelectedItem) : DateTime.Today.Year;
            int month = comboBoxEx1.SelectedIndex >= 0 ? comboBoxEx1.SelectedIndex + 1 : 1;
            int chosen = comboBoxEx3.SelectedIndex;
            comboBoxEx3.Items.Clear();
            for (int day = 1; day <= DateTime.DaysInMonth(year, month); day++)
            {
                comboBoxEx3.Items.Add(day.ToString("00"));
            }
            if (chosen < comboBoxEx3.Items.Count)
            {
                comboBoxEx3.SelectedIndex = chosen;
            }
        }

        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillDays();
        }

        private void comboBoxEx2_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillDays();
        }

        private void comboBoxExEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            eventID = comboBoxExEvent.SelectedValue is int || comboBoxExEvent.SelectedValue is string ? Convert.ToInt32(comboBoxExEvent.SelectedValue) : 0;
        }

        private void comboBoxExIDType_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxXIdNumber.Focus();
        }

        /// <summary>Save: takes the birth date from the three boxes and closes.</summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (comboBoxEx1.SelectedIndex >= 0 && comboBoxEx2.SelectedItem != null && comboBoxEx3.SelectedIndex >= 0)
            {
                birthDate = new DateTime(Convert.ToInt32(comboBoxEx2.SelectedItem), comboBoxEx1.SelectedIndex + 1, comboBoxEx3.SelectedIndex + 1);
            }
            cancelled = false;
            Close();
        }

        /// <summary>Cancel: closes without saving.</summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            cancelled = true;
            Close();
        }

        /// <summary>Marks a box and clears the others of its group (sex, or ethnicity); race marks stand alone.</summary>
        private void ToggleMark(TextBoxX box, params TextBoxX[] group)
        {
            bool mark = box.Text != StringConstants.CHECKED_MARK;
            foreach (TextBoxX other in group)
            {
                other.Text = string.Empty;
            }
            box.Text = mark ? StringConstants.CHECKED_MARK : string.Empty;
        }

        private void KeyToggle(KeyPressEventArgs e, TextBoxX box, params TextBoxX[] group)
        {
            if (e.KeyChar == ' ' || char.ToUpperInvariant(e.KeyChar) == 'X')
            {
                ToggleMark(box, group);
            }
            e.Handled = true;
        }

        private void textBoxXMale_Click(object sender, EventArgs e) { ToggleMark(textBoxXMale, textBoxXFemale, textBoxXNonBinary); }
        private void textBoxXFemale_Click(object sender, EventArgs e) { ToggleMark(textBoxXFemale, textBoxXMale, textBoxXNonBinary); }
        private void textBoxXNonBinary_Click(object sender, EventArgs e) { ToggleMark(textBoxXNonBinary, textBoxXMale, textBoxXFemale); }
        private void textBoxXHispanic_Click(object sender, EventArgs e) { ToggleMark(textBoxXHispanic, textBoxXNonHispanic); }
        private void textBoxXNonHispanic_Click(object sender, EventArgs e) { ToggleMark(textBoxXNonHispanic, textBoxXHispanic); }
        private void textBoxXAlaska_Click(object sender, EventArgs e) { ToggleMark(textBoxXAlaska); }
        private void textBoxXAsian_Click(object sender, EventArgs e) { ToggleMark(textBoxXAsian); }
        private void textBoxXAfrican_Click(object sender, EventArgs e) { ToggleMark(textBoxXAfrican); }
        private void textBoxXWhite_Click(object sender, EventArgs e) { ToggleMark(textBoxXWhite); }
        private void textBoxXHawaiin_Click(object sender, EventArgs e) { ToggleMark(textBoxXHawaiin); }

        private void textBoxXMale_KeyPress(object sender, KeyPressEventArgs e) { KeyToggle(e, textBoxXMale, textBoxXFemale, textBoxXNonBinary); }
        private void textBoxXFemale_KeyPress(object sender, KeyPressEventArgs e) { KeyToggle(e, textBoxXFemale, textBoxXMale, textBoxXNonBinary); }
        private void textBoxXNonBinary_KeyPress(object sender, KeyPressEventArgs e) { KeyToggle(e, textBoxXNonBinary, textBoxXMale, textBoxXFemale); }
        private void textBoxXHispanic_KeyPress(object sender, KeyPressEventArgs e) { KeyToggle(e, textBoxXHispanic, textBoxXNonHispanic); }
        private void textBoxXNonHispanic_KeyPress(object sender, KeyPressEventArgs e) { KeyToggle(e, textBoxXNonHispanic, textBoxXHispanic); }
        private void textBoxXAlaska_KeyPress(object sender, KeyPressEventArgs e) { KeyToggle(e, textBoxXAlaska); }
        private void textBoxXAsian_KeyPress(object sender, KeyPressEventArgs e) { KeyToggle(e, textBoxXAsian); }
        private void textBoxXAfrican_KeyPress(object sender, KeyPressEventArgs e) { KeyToggle(e, textBoxXAfrican); }
        private void textBoxXWhite_KeyPress(object sender, KeyPressEventArgs e) { KeyToggle(e, textBoxXWhite); }
        private void textBoxXHawaiin_KeyPress(object sender, KeyPressEventArgs e) { KeyToggle(e, textBoxXHawaiin); }
    }
}
