using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Controls
{
    /// <summary>
    /// The refresh countdown panel of the state background-check windows: a round progress and a
    /// seconds box count down from Interval; a button asks for an immediate refresh and a check box
    /// turns the automatic refresh on or off. The windows read RefreshRequested on their own
    /// timer ticks and clear it after reloading their grids.
    /// </summary>
    public class TimerControl : UserControl
    {
        public CircularProgress circularProgressRefresh;
        public TextBoxX textBoxSeconds;
        public RefreshButton buttonRefreshGrid;
        public CheckBox checkBoxAutoRefresh;
        public Label labelStatus;
        public Timer countdown;
        private int interval = 60;

        public TimerControl()
        {
            circularProgressRefresh = new CircularProgress { Dock = DockStyle.Left, Width = 32 };
            textBoxSeconds = new TextBoxX { Dock = DockStyle.Left, Width = 40, ReadOnly = true };
            buttonRefreshGrid = new RefreshButton(this) { Dock = DockStyle.Left, Text = "Refresh" };
            checkBoxAutoRefresh = new CheckBox { Dock = DockStyle.Left, Text = "Auto refresh", Checked = true };
            labelStatus = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            countdown = new Timer { Interval = 1000 };
            Controls.Add(labelStatus);
            Controls.Add(checkBoxAutoRefresh);
            Controls.Add(buttonRefreshGrid);
            Controls.Add(textBoxSeconds);
            Controls.Add(circularProgressRefresh);
            Height = 32;
            buttonRefreshGrid.Click += (s, e) => RefreshRequested = true;
            countdown.Tick += (s, e) => CountDown();
            Interval = interval;
        }

        /// <summary>Seconds between automatic refreshes.</summary>
        public int Interval
        {
            get { return interval; }
            set
            {
                interval = value;
                circularProgressRefresh.Maximum = value;
                circularProgressRefresh.Value = value;
                textBoxSeconds.Text = value.ToString();
            }
        }

        /// <summary>The same seconds as Interval (the eForm 4 window reads it under this name).</summary>
        public int RefreshInterval
        {
            get { return Interval; }
            set { Interval = value; }
        }

        /// <summary>Set when the countdown reaches zero or the refresh button is pressed.</summary>
        public bool RefreshRequested { get; set; }

        /// <summary>The same flag as RefreshRequested, under the names other windows read and clear it by.</summary>
        public bool timerStarted
        {
            get { return RefreshRequested; }
        }

        public bool StartTimer
        {
            get { return RefreshRequested; }
            set { RefreshRequested = value; }
        }

        /// <summary>The user whose lists the countdown refreshes.</summary>
        public int UserId { get; set; }

        public void SetUser(int userId)
        {
            UserId = userId;
        }

        public int user_id
        {
            get { return UserId; }
            set { UserId = value; }
        }

        /// <summary>Turns the automatic refresh on or off (its check box).</summary>
        public void chk_Blink(bool on)
        {
            checkBoxAutoRefresh.Checked = on;
        }

        /// <summary>The same flag as RefreshRequested, under the name the Club/Association window reads and clears it by.</summary>
        public bool checkBoxRefreshGrid
        {
            get { return RefreshRequested; }
            set { RefreshRequested = value; }
        }

        /// <summary>Sets the countdown up for the user and starts it.</summary>
        public void SetTimer(int userId)
        {
            SetUser(userId);
            Start();
        }

        /// <summary>The same flag as RefreshRequested, under the name the window of an account without a type reads and clears it by.</summary>
        public bool AutoRefresh
        {
            get { return RefreshRequested; }
            set { RefreshRequested = value; }
        }

        public void SetUserID(int userId)
        {
            SetUser(userId);
        }

        /// <summary>Shows a status text (given as HTML) beside the countdown.</summary>
        public void SetStatusHtml(string html)
        {
            labelStatus.Text = System.Text.RegularExpressions.Regex.Replace(html ?? string.Empty, "<[^>]*>", string.Empty);
        }

        /// <summary>Starts the countdown.</summary>
        public void Timer()
        {
            Start();
        }

        public void UpdateStatus(int userId)
        {
            SetUser(userId);
        }

        /// <summary>Shows when the next transfer is due.</summary>
        public void Update_Timer_Label(string text)
        {
            labelStatus.Text = text;
        }

        /// <summary>Highlights the next-transfer text.</summary>
        public void Update_Label_Color()
        {
            labelStatus.ForeColor = System.Drawing.Color.DarkRed;
        }

        public bool RefreshPending
        {
            get { return RefreshRequested; }
            set { RefreshRequested = value; }
        }

        /// <summary>Starts the countdown from Interval.</summary>
        public void Start()
        {
            Interval = interval;
            countdown.Start();
        }

        private void CountDown()
        {
            if (!checkBoxAutoRefresh.Checked)
            {
                return;
            }
            int left = circularProgressRefresh.Value - 1;
            if (left <= 0)
            {
                RefreshRequested = true;
                left = interval;
            }
            circularProgressRefresh.Value = left;
            textBoxSeconds.Text = left.ToString();
        }
    }

    /// <summary>The refresh button of a TimerControl; its Value is the control's refresh interval in seconds.</summary>
    public class RefreshButton : ButtonX
    {
        private readonly TimerControl owner;

        public RefreshButton(TimerControl owner)
        {
            this.owner = owner;
        }

        public int Value
        {
            get { return owner.Interval; }
            set { owner.Interval = value; }
        }
    }
}
