using System;
using System.ComponentModel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;
using TelvoLio.Utility;

namespace TelvoLio.Controls
{
    /// <summary>
    /// Drop-down that lists two-digit months, two-digit days up to Days, or twelve years, and
    /// tracks the day count of the chosen month. Call SetComboData after ComboType, Days or
    /// FutureYear change; the list is never rebuilt on its own.
    /// </summary>
    public partial class ComboBoxDate : ComboBoxEx
    {
        #region Fields

        private long _someTimes = 0;
        
        /// <summary>
        /// Store the value of the Validate Property
        /// </summary>
        private bool _validate;

        /// <summary>
        /// Store the value of the Halt Selection Property
        /// </summary>
        private bool _haltSelection;

        /// <summary>
        /// Stores the ComboDate Type
        /// </summary>
        private ComboDateEnum _comboType;

        /// <summary>
        /// This will help determine whether the year should be future year or past year
        /// </summary>
        private bool _futureYear;
        
        /// <summary>
        /// Stores the value of the number of days in the month
        /// </summary>
        private int _days;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a new ComboBoxDate Object
        /// </summary>
        public ComboBoxDate()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets if the combo is validated
        /// </summary>
        [
        DefaultValue(false),
        Browsable(true),
        Description("If true causes validation against contents On Leave"),
        Category("TelvoLio")
        ]
        public bool Validate
        {
            get { return _validate; }
            set { _validate = value; }
        }

        /// <summary>
        /// Gets or sets if firing this event will keep
        /// </summary>
        [
        DefaultValue(false),
        Browsable(true),
        Description("Set this to true to keep the selected index from firing"),
        Category("TelvoLio")
        ]
        public bool HaltSelection
        {
            get { return _haltSelection; }
            set { _haltSelection = value; }
        }

        /// <summary>
        /// Gets or sets what is displayed in the combo
        /// </summary>
        [
        DefaultValue(ComboDateEnum.Month),
        Browsable(true),
        Description("Specify what data is displayed in the combobox"),
        Category("TelvoLio")
        ]
        public ComboDateEnum ComboType
        {
            get { return _comboType; }
            set { _comboType = value; }
        }

        /// <summary>
        /// Gets or sets if the year is displaying future years or past years
        /// </summary>
        [
        DefaultValue(false),
        Browsable(true),
        Description("Specify if the Year combo displays future or past years"),
        Category("TelvoLio")
        ]
        public bool FutureYear
        {
            get { return _futureYear; }
            set { _futureYear = value; }
        }
       
        /// <summary>
        /// Gets or sets the number of days for which to add up to
        /// </summary>
        [
        DefaultValue(0),
        Browsable(false),
        Description("Sets the number of days in a month"),
        Category("TelvoLio")
        ]
        public int Days
        {
            get { return _days; }
            set { _days = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Sets the layout of the combo
        /// </summary>
        protected override void InitLayout()
        {
            // Style is applied in both designer and runtime; the compact layout only at runtime so
            // the designer keeps its default look.
            this.setControlStyle();
            if (!DesignMode) this.setLayoutToCompact();
        }

        /// <summary>
        /// Overrides the default CreateControl event
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }

        /// <summary>
        /// Overrides the default Leave event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            // With HaltSelection set, base.OnLeave is never reached, because validateCombo is the
            // only place that calls it.
            if (!_haltSelection) validateCombo(e);
        }

        /// <summary>
        /// Overrides the default KeyDown event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Enter and Return go to the shared handler; the last flag is the inverse of
                // Control. Any exception it throws is swallowed so the base key handling below
                // still runs.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
                    ControlKeys.DoEnterKey(this, e,
                        (e.Shift == true ? true : false), (e.Alt == true ? true : false), (e.Control == true ? true : false),
                        (e.Control == true ? false : true));
            }
            catch { }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Overrides the default KeyPress event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // base.OnKeyPress is not called, so the base key press handling never runs for this
            // control.
            ControlKeys.StopEnterKeySound(this, e);
        }

        /// <summary>
        /// Overrides the default SelectedIndex event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // HaltSelection suppresses both the day count update and the SelectedIndexChanged
            // event itself, so subscribers hear nothing while it is set.
            if (!_haltSelection)
            {
                switch (ComboType)
                {
                    case ComboDateEnum.Month:
                        // Matching is on the two-digit text that SetComboData produces; "2" or any
                        // text outside the list leaves Days at its previous value.
                        string month = this.Text;
                        if (month != null)
                        {
                            switch (month)
                            {
                                // February is always 28; leap years are not considered because no
                                // year is known here.
                                case "02":
                                    //February
                                    Days = 28;
                                    break;
                                case "04":
                                case "06":
                                case "09":
                                case "11":
                                    //April, June, September, November
                                    Days = 30;
                                    break;
                                case "01":
                                case "03":
                                case "05":
                                case "07":
                                case "08":
                                case "10":
                                case "12":
                                    //January, March, May, July, August, October, December
                                    Days = 31;
                                    break;
                            }
                        }
                        break;
                    case ComboDateEnum.Day:
                        break;
                    case ComboDateEnum.Year:
                        break;
                }
                base.OnSelectedIndexChanged(e);
                // Clearing the selection after the base event keeps the chosen text from showing
                // highlighted.
                SelectionStart = 0;
                SelectionLength = 0;
            }
        }

        /// <summary>
        /// Checks to see if the current value is valid
        /// </summary>
        /// <param name="e"></param>
        private void validateCombo(EventArgs e)
        {
            if (Validate)
            {
                // FindStringExact returns -1 when the typed text is not one of the items, e.g.
                // "13" in a Month list.
                if (FindStringExact(Text) == -1)
                {
                    _someTimes++;
                    // The toast shows the combo type and the rejected text, e.g. "Month 13", for
                    // 2000 ms. The text is then cleared and focus is pulled back so the user must
                    // re-enter.
                    ToastNotification.Show(this,
                        ComboType + " " + Text, null,
                        2000, eToastGlowColor.Red, eToastPosition.TopCenter);
                    Text = string.Empty;
                    Focus();
                }
            }
            // The list is opened on every leave, whether or not validation ran or failed.
            DroppedDown = true;
            SelectionStart = 0;
            SelectionLength = 0;
            // base.OnLeave is raised here rather than in OnLeave, so it always comes after
            // validation and any focus change.
            base.OnLeave(e);
        }
        
        /// <summary>
        /// Handles setting the data for the combo
        /// </summary>
        public void SetComboData()
        {
            switch (ComboType)
            {
                case ComboDateEnum.Month:
                    Items.Clear();
                    // Produces "01" through "12"; values under 10 get a leading zero so they match
                    // the month cases above.
                    for (int iLoop = 1; iLoop <= 12; iLoop++)
                    {
                        if (iLoop < 10)
                        {
                            Items.Add(string.Format("0{0}", iLoop));
                        }
                        else
                        {
                            Items.Add(string.Format("{0}", iLoop));
                        }
                    }
                    break;
                case ComboDateEnum.Day:
                    Items.Clear();
                    // Days of 0, the default, leaves the list empty; set Days first, e.g. from a
                    // Month combo's Days, to get "01".."28/30/31".
                    for (int iLoop = 1; iLoop <= this.Days; iLoop = iLoop + 1)
                    {
                        if (iLoop < 10)
                        {
                            Items.Add(string.Format("0{0}", iLoop));
                        }
                        else
                        {
                            Items.Add(string.Format("{0}", iLoop));
                        }
                    }
                    break;
                case ComboDateEnum.Year:
                    Items.Clear();
                    int year;
                    // Future lists the current server year and the next 11. Past starts ten years
                    // back, so it covers ten past years, the current year and the next one, e.g.
                    // 2014..2025 for 2024.
                    if (FutureYear)
                    {
                        year = General.GetCurrentServerDateTime.Year;
                    }
                    else
                    {
                        year = General.GetCurrentServerDateTime.Year - 10;
                    }
                    for (int iloop = 0; iloop < 12; iloop += 1)
                    {
                        // Years are added as int items, unlike the month and day strings;
                        // FindStringExact still matches them by their displayed text.
                        Items.Add(year++);
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Sets the parameters for the combo
        /// </summary>
        public void SetComboParameters()
        {
            switch (ComboType)
            {
                case ComboDateEnum.Month:
                    break;
                case ComboDateEnum.Day:
                    break;
                case ComboDateEnum.Year:
                    break;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
