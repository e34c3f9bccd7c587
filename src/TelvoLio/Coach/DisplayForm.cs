/*
 * Plays training videos in an embedded Windows Media Player control, chosen from a subject menu
 * and a lesson drop-down that both read one shared training DataTable. The constructor loads that
 * table, fetching it once from the network when it is empty, then fills the lesson list and the
 * subject menu. Load caches two default videos locally, and Shown (_OnReset) decides what plays
 * first, using _FormTitle if the caller set it. Picking a lesson downloads its file when it is
 * missing or its MD5 digest differs from the stored one, waits on the static downloadComplete
 * flag, then plays the local copy.
 */
#pragma warning disable 1591

namespace TelvoLio.Coach
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;
    using System.Security.Cryptography;

    using AxWMPLib;
    using WMPLib;

    using TelvoLio.Utility;
    using TelvoLio.DBUpdate;

    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;

    using Singletons;

    public class DisplayForm : OfficeForm
    {
        /// <summary>
        /// Training rows that every filter, lookup and list in the form reads; the constructor puts
        /// a blank row at index 0 before anything is built from it.
        /// </summary>
        DataTable gatheringTraining;
        /// <summary>
        /// Static, so it is shared by every instance of the form: PutTheFile sets it true and
        /// _OnSelectLesson sets it back to false once its wait ends.
        /// </summary>
        static bool downloadComplete = false;
        private IContainer components;
        private PanelEx display;
        private TableLayoutPanel layout;
        private AxWindowsMediaPlayer screen;
        private ComboBoxEx lessons;
        private System.Windows.Forms.Timer timer;
        private ButtonX reset;
        ButtonItem btnHelp;
        /// <summary>
        /// Local cache folder and remote base path; each video name is combined with both, so one
        /// relative file name maps a remote file to its cached copy.
        /// </summary>
        string _localDirPath = StringResources.GetString(268544);
        string _remoteFilePath = StringResources.GetString(268583);
        ErrorReporter secureTransfer = new ErrorReporter();
        /// <summary>
        /// When not empty, names the lesson to select; _OnReset always clears it, and
        /// _OnLoadLessons clears it only when a row matched.
        /// </summary>
        string _formTitle = string.Empty;

        public DisplayForm()
        {
            this.InitializeComponent();
            // The network fetch runs only when the local table has no rows and internet access is
            // reported; otherwise the form works from the local rows, even if there are none.
            gatheringTraining = Helpers.GetTrainingData();
            if (gatheringTraining.Rows.Count == 0)
            {
                if (IO.Internet_Access())
                {
                    // The downloaded data is stored through UpdateGatheringSingleRecord and then
                    // read back, so the table always comes from Helpers.GetTrainingData.
                    Helpers.UpdateGatheringSingleRecord(secureTransfer.DownloadGatheringTrainingData("ffl_vw_remote_training_data", GlobalConstants.USER_ID, GlobalConstants.ONLINE_STORE_ID, "", ""));
                    gatheringTraining = Helpers.GetTrainingData();
                }
            }

            DataRow tempDataRow = gatheringTraining.NewRow();
            gatheringTraining.Rows.InsertAt(tempDataRow, 0);
            // An empty form name selects the default filter and sort in LoadLessons.
            LoadLessons(string.Empty);

            LoadHelpMenu();
        }

        /// <summary>
        /// Setting this before the form is shown makes _OnReset select the matching lesson instead
        /// of playing the default video.
        /// </summary>
        public string _FormTitle
        {
            get { return this._formTitle; }
            set { this._formTitle = value; }
        }

        private void _OnLoad(object sender, EventArgs ev)
        {
            if (!Directory.Exists(_localDirPath))
            {
                DirectoryInfo directoryInfo = Directory.CreateDirectory(_localDirPath);
            }

            // Each default video is downloaded only when absent, and a failed download is ignored,
            // so the form still opens; later File.Exists checks decide whether it can be played.
            if (!File.Exists(Path.Combine(_localDirPath, @"bin_BackgroundChecks.mp4")))
            {
                using (WebClient webClient = new WebClient())
                {
                    try
                    {
                        webClient.DownloadFile(Path.Combine(_remoteFilePath, @"bin_BackgroundChecks.mp4"), Path.Combine(_localDirPath, @"bin_BackgroundChecks.mp4"));
                    }
                    catch
                    {

                    }
                }
            }
            // This second default video is the one _OnReset plays when a title is set but no
            // training row matches it.
            if (!File.Exists(Path.Combine(_localDirPath, @"dms_Sales_Transaction-POS.mp4")))
            {
                using (WebClient webClient = new WebClient())
                {
                    try
                    {
                        webClient.DownloadFile(Path.Combine(_remoteFilePath, @"dms_Sales_Transaction-POS.mp4"), Path.Combine(_localDirPath, @"dms_Sales_Transaction-POS.mp4"));
                    }
                    catch
                    {
                    }
                }
            }

            this.screen.Visible = true;
            screen.uiMode = StringResources.GetString(267939);
        }

        /// <summary>
        /// Handles Shown, so it runs after the constructor and _OnLoad. With no title it plays the
        /// background video if cached; with a title it selects the first matching lesson by its
        /// Text, or plays the second default video when nothing matches.
        /// </summary>
        private void _OnReset(object sender, EventArgs e)
        {
            if (File.Exists(Path.Combine(_localDirPath, @"bin_BackgroundChecks.mp4")) && _formTitle == string.Empty)
            {
                screen.URL = Path.Combine(_localDirPath, @"bin_BackgroundChecks.mp4");
                screen.settings.setMode(StringResources.GetString(267948), false);
                screen.Ctlcontrols.play();
            }
            else if (_formTitle != string.Empty)
            {
                // The filter is a resource prefix, the title and a resource suffix, and only the
                // first matching row's Text is used.
                DataRow[] lesson = gatheringTraining.Select(StringResources.GetString(267957) + _formTitle + StringResources.GetString(36863));
                if (lesson.Length > 0)
                {
                    string Category = lesson[0]["Text"].ToString();
                    int nIndex = lessons.FindString(Category);
                    // FindString returns -1 when no item starts with the text, and the selection
                    // is left unchanged in that case.
                    if (nIndex > -1)
                        lessons.SelectedIndex = nIndex;
                }
                else
                {
                    screen.URL = Path.Combine(_localDirPath, @"dms_Sales_Transaction-POS.mp4");
                    screen.settings.setMode(StringResources.GetString(267948), false);
                    screen.Ctlcontrols.play();
                }
            }
            // These run in every branch; unless something restarts it, the timer started in
            // InitializeComponent stops here.
            _formTitle = string.Empty;
            timer.Stop();
        }

        void _OnClosing(object sender, FormClosingEventArgs e)
        {
            foreach (Control c in this.Controls)
            {
                c.Dispose();
            }
        }

        /// <summary>
        /// DataSource is set to null before Items.Clear because a bound ComboBox does not allow its
        /// items to be cleared. The empty name uses the default filter; any other name is placed
        /// between a resource prefix and suffix. Both calls pass empty column names, so all columns
        /// are kept.
        /// </summary>
        private void LoadLessons(string FormName)
        {
            lessons.DataSource = null;
            lessons.Items.Clear();

            DataTable lessonTable;
            if (FormName == string.Empty)
            {
                lessonTable = FilterTraining(StringResources.GetString(267984), StringResources.GetString(268009), FormName);
            }
            else
            {
                lessonTable = FilterTraining(StringResources.GetString(268020) + FormName + StringResources.GetString(36863), StringResources.GetString(268079), string.Empty);
            }
            // The blank first row gives the list an empty choice; with it selected lessons.Text is
            // empty, and _OnSelectLesson does nothing beyond the background video.
            DataRow emptyRow = lessonTable.NewRow();
            lessonTable.Rows.InsertAt(emptyRow, 0);
            lessons.DataSource = lessonTable;
            lessons.DisplayMember = "Text";
            // The value column holds the file name that _OnSelectLesson and PutTheFile combine
            // with both paths.
            lessons.ValueMember = StringResources.GetString(106246);
        }

        /// <summary>
        /// Load a popup menu of help contents
        /// </summary>
        private void LoadHelpMenu()
        {
            // Passing "TrainingSubject" as the column list makes ToTable return one row per
            // distinct subject, so each subject gets exactly one menu item, added after the fixed
            // Help item.
            foreach (DataRow _Row in FilterTraining(StringResources.GetString(267984), "TrainingSubject", "TrainingSubject").Rows)
            {
                ButtonItem mText = new ButtonItem();
                mText.Text = _Row["TrainingSubject"].ToString();
                // The item name is the subject with a resource-defined substring removed, while
                // the visible Text keeps the full subject, which OnSelectTitle passes on.
                string itemName = _Row["TrainingSubject"].ToString().Replace(StringResources.GetString(626), string.Empty);
                mText.Name = itemName;
                mText.Click += new System.EventHandler(OnSelectTitle);
                reset.SubItems.Add(mText);
            }
        }

        /// <summary>
        /// Filter and sort are applied to the table's shared DefaultView and stay set after return.
        /// Column names are split on spaces; when given, ToTable(true, ...) keeps only those
        /// columns and drops duplicate rows. For example, three rows with subjects A, A and B give
        /// two rows. With no names the result is a full copy.
        /// </summary>
        private DataTable FilterTraining(string rowFilter, string sortOrder, string columnNames)
        {
            DataTable filtered;
            DataView dataView = gatheringTraining.DefaultView;
            dataView.RowFilter = rowFilter;
            dataView.Sort = sortOrder;
            if (columnNames != string.Empty)
            {
                string[] SortString = columnNames.Split(new char[] { ' ' });
                filtered = dataView.ToTable(true, SortString);
            }
            else
            {
                filtered = dataView.ToTable();
            }
            return filtered;
        }

        /// <summary>
        /// BitConverter gives upper-case hex pairs joined by dashes; lower-casing and removing the
        /// dashes gives a 32-character MD5 digest, to which a resource suffix is added. The stream
        /// is disposed in finally even if hashing throws.
        /// </summary>
        private string FileToHash(string _Path, HashAlgorithm _alg)
        {
            string _hashString = string.Empty;
            FileStream _filestream = File.OpenRead(_Path);

            try
            {
                _hashString = BitConverter.ToString(_alg.ComputeHash(_filestream)).ToLower().Replace("-", "") + StringResources.GetString(233069);
            }
            finally
            {
                if (_filestream != null) { _filestream.Dispose(); }
            }
            return _hashString;
        }

        /// <summary>
        /// Started on a background thread, but the body is marshalled to the UI thread through
        /// Invoke, where it reads lessons.SelectedValue. The flag is set true on success and on
        /// failure, so the wait loop in _OnSelectLesson ends either way.
        /// </summary>
        private void PutTheFile()
        {
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    string fileName = lessons.SelectedValue.ToString();

                    using (WebClient webClient = new WebClient())
                    {
                        try
                        {
                            webClient.DownloadFile(Path.Combine(_remoteFilePath, fileName), Path.Combine(_localDirPath, fileName));
                            downloadComplete = true;
                        }
                        catch
                        {
                            downloadComplete = true;
                        }
                    }
                });
            }
            catch
            {

            }
        }

        /// <summary>
        /// Timer Tick handler. Index 0 is the blank row, so only a real lesson is selected here.
        /// Whatever the title does, the background video is restarted if the player is stopped.
        /// </summary>
        private void _OnLoadLessons(object sender, EventArgs e)
        {
            if (_formTitle != string.Empty)
            {
                DataRow[] lesson = gatheringTraining.Select(StringResources.GetString(267957) + _formTitle + StringResources.GetString(36863));
                if (lesson.Length > 0)
                {
                    string category = lesson[0]["Text"].ToString();
                    int index = lessons.FindString(category);
                    if (index > 0)
                    {
                        lessons.SelectedIndex = index;
                    }
                    _formTitle = string.Empty;
                }
            }
            try
            {
                if (screen.playState == WMPPlayState.wmppsStopped)
                {
                    screen.URL = Path.Combine(_localDirPath, @"bin_BackgroundChecks.mp4");
                    screen.settings.setMode(StringResources.GetString(267948), false);
                    screen.Ctlcontrols.play();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stops playback and shows the chosen subject on the drop-down button. The fixed Help item
        /// reloads the default lesson list, and any subject item reloads the list filtered to that
        /// subject.
        /// </summary>
        private void OnSelectTitle(object sender, EventArgs e)
        {
            screen.Ctlcontrols.stop();
            ButtonItem btnSender = sender as ButtonItem;
            reset.Text = btnSender.Text;
            if (btnSender.Text == "Help")
            {
                LoadLessons(string.Empty);
                return;
            }
            LoadLessons(btnSender.Text);
        }

        /// <summary>
        /// Handles SelectionChangeCommitted. The background video plays first while the chosen
        /// lesson is prepared; then the lesson file is downloaded if missing, downloaded again if
        /// its digest differs from the stored one, and played from the cache in every case.
        /// </summary>
        private void _OnSelectLesson(object sender, EventArgs e)
        {
            if (screen.playState == WMPPlayState.wmppsPlaying)
            {
                screen.Ctlcontrols.stop();
            }
            if (File.Exists(Path.Combine(_localDirPath, @"bin_BackgroundChecks.mp4")))
            {
                try
                {
                    screen.URL = Path.Combine(_localDirPath, @"bin_BackgroundChecks.mp4");
                    screen.settings.setMode(StringResources.GetString(267948), false);
                    screen.Ctlcontrols.play();
                }
                catch
                {
                    MessageBox.Show(screen.Error.ToString());
                }
            }
            try
            {
                if (!string.IsNullOrEmpty(lessons.Text))
                {
                    string fileName = lessons.SelectedValue.ToString();
                    string fullFilePath = Path.Combine(_localDirPath, fileName);
                    if (!File.Exists(fullFilePath))
                    {
                        Thread downloadThread = new Thread(new ThreadStart(PutTheFile));
                        downloadThread.IsBackground = true;
                        downloadThread.Start();
                        // Pumps window messages with DoEvents until PutTheFile raises the flag,
                        // then clears it for the next selection before playing the local copy.
                        while (!downloadComplete)
                        {
                            Application.DoEvents();
                            if (downloadComplete)
                            {
                                break;
                            }
                        }
                        downloadComplete = false;
                        screen.URL = Path.Combine(_localDirPath, fileName);
                        screen.settings.setMode(StringResources.GetString(267948), false);
                        screen.Ctlcontrols.play();
                    }
                    else
                    {
                        // The stored digest is read from the first training row matched by this
                        // file name.
                        string storedHash = gatheringTraining.Select(StringResources.GetString(268119) + fileName + StringResources.GetString(36863))[0][StringResources.GetString(106280)].ToString();
                        string fileHash = FileToHash(Path.Combine(_localDirPath, fileName), MD5.Create());
                        // FileToHash appends a suffix to the digest. It is stripped here so
                        // the comparison uses the bare lowercase hex digest, for example
                        // "d41d8cd98f00b204e9800998ecf8427e".
                        fileHash = fileHash.Replace(StringResources.GetString(233069), "");
                        // A digest mismatch is handled like a missing file: the lesson is
                        // downloaded again over the cached copy before it is played.
                        if (storedHash != fileHash)
                        {
                            Thread downloadThread = new Thread(new ThreadStart(PutTheFile));
                            downloadThread.IsBackground = true;
                            downloadThread.Start();
                            while (!downloadComplete)
                            {
                                Application.DoEvents();
                                if (downloadComplete)
                                {
                                    break;
                                }
                            }
                            downloadComplete = false;
                            screen.URL = Path.Combine(_localDirPath, fileName);
                            screen.settings.setMode(StringResources.GetString(267948), false);
                            screen.Ctlcontrols.play();
                        }
                        else
                        {
                            screen.URL = Path.Combine(_localDirPath, fileName);
                            screen.settings.setMode(StringResources.GetString(267948), false);
                            screen.Ctlcontrols.play();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void _OnScreenError(object sender, _WMPOCXEvents_MediaErrorEvent e)
        {
            DialogResult result = MessageBox.Show(e.pMediaObject.ToString());
        }

        private void _OnStateChange(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
        {
            switch (e.newState)
            {
                case (int)WMPPlayState.wmppsUndefined:
                    break;
                case (int)WMPPlayState.wmppsStopped:
                    break;
                case (int)WMPPlayState.wmppsPaused:
                    break;
                case (int)WMPPlayState.wmppsPlaying:
                    break;
                case (int)WMPPlayState.wmppsScanForward:
                    break;
                case (int)WMPPlayState.wmppsScanReverse:
                    break;
                case (int)WMPPlayState.wmppsBuffering:
                    break;
                case (int)WMPPlayState.wmppsWaiting:
                    break;
                case (int)WMPPlayState.wmppsMediaEnded:
                    break;
                case (int)WMPPlayState.wmppsTransitioning:
                    break;
                case (int)WMPPlayState.wmppsReady:
                    break;
                case (int)WMPPlayState.wmppsReconnecting:
                    break;
                case (int)WMPPlayState.wmppsLast:
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) { components.Dispose(); }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-column table: the left column is 200 px wide, with the subject button in
        /// row 0 and the lesson list in row 1, and the player spans both rows on the right. The
        /// timer fires after 1,200,000 ms, which is 20 minutes. Load is wired to _OnLoad and Shown
        /// to _OnReset.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DisplayForm));
            display = new PanelEx();
            layout = new TableLayoutPanel();
            screen = new AxWindowsMediaPlayer();
            lessons = new ComboBoxEx();
            reset = new ButtonX();
            btnHelp = new ButtonItem();
            timer = new System.Windows.Forms.Timer(components);

            this.display.SuspendLayout();
            this.layout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.screen)).BeginInit();
            this.SuspendLayout();
            //
            // display
            //
            display.CanvasColor = System.Drawing.SystemColors.Control;
            display.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            display.Controls.Add(this.layout);
            display.DisabledBackColor = System.Drawing.Color.Empty;
            display.Dock = System.Windows.Forms.DockStyle.Fill;
            display.Location = new System.Drawing.Point(140, 0);
            display.Margin = new System.Windows.Forms.Padding(4);
            display.Name = StringResources.GetString(132889);
            display.Size = new System.Drawing.Size(664, 531);
            display.Style.Alignment = System.Drawing.StringAlignment.Center;
            display.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            display.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            display.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            display.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            display.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            display.Style.GradientAngle = 90;
            display.TabIndex = 0;
            //
            // layout
            //
            layout.ColumnCount = 2;
            layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F)); // lessons
            layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F)); // screen
            layout.Controls.Add(this.screen, 1, 0);
            layout.Controls.Add(this.lessons, 0, 1);
            layout.Controls.Add(this.reset, 0, 0);
            layout.Dock = System.Windows.Forms.DockStyle.Fill;
            layout.Location = new System.Drawing.Point(140, 0);
            layout.Margin = new System.Windows.Forms.Padding(4);
            layout.Name = StringResources.GetString(268144);
            layout.RowCount = 2;
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            layout.Size = new System.Drawing.Size(660, 500);
            layout.TabIndex = 0;
            layout.SetRowSpan(screen, 2);
            // 
            // screen
            //
            screen.Dock = System.Windows.Forms.DockStyle.Fill;
            screen.Enabled = true;
            screen.Location = new System.Drawing.Point(0, 38);
            screen.Name = StringResources.GetString(268187);
            screen.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("screen.OcxState")));
            screen.Size = new System.Drawing.Size(459, 270);
            screen.TabIndex = 0;
            screen.PlayStateChange += new _WMPOCXEvents_PlayStateChangeEventHandler(this._OnStateChange);
            screen.ErrorEvent += new AxWMPLib._WMPOCXEvents_MediaErrorEventHandler(this._OnScreenError);
            // 
            // lessons
            // 
            lessons.DisplayMember = "Text";
            lessons.Dock = System.Windows.Forms.DockStyle.Top;
            lessons.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            lessons.DropDownColumns = StringResources.GetString(268315);
            lessons.DropDownColumnsHeaders = StringResources.GetString(268346);
            lessons.DropDownHeight = 300;
            lessons.FocusCuesEnabled = false;
            lessons.FormattingEnabled = true;
            lessons.ItemHeight = 21;
            lessons.Location = new System.Drawing.Point(0, 259);
            lessons.Name = StringResources.GetString(268379);
            lessons.PreventEnterBeep = true;
            lessons.Size = new System.Drawing.Size(196, 27);
            lessons.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            lessons.TabIndex = 5;
            lessons.ValueMember = StringResources.GetString(106246);
            lessons.SelectionChangeCommitted += new EventHandler(_OnSelectLesson);
            //
            // reset
            //
            reset.AccessibleRole = System.Windows.Forms.AccessibleRole.PageTabList;
            reset.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            reset.Dock = System.Windows.Forms.DockStyle.Fill;
            reset.Location = new System.Drawing.Point(0, 0);
            reset.Margin = new System.Windows.Forms.Padding(5);
            reset.Name = StringResources.GetString(268408);
            reset.Size = new System.Drawing.Size(140, 35);
            reset.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            reset.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { btnHelp });
            reset.TabIndex = 4;
            reset.Text = "Help";
            //
            // btnHelp
            //
            btnHelp.Name = StringResources.GetString(268437);
            btnHelp.Text = "Help";
            btnHelp.Click += new EventHandler(this.OnSelectTitle);
            //
            // timer
            //
            timer.Enabled = true;
            timer.Interval = 1200000;
            timer.Tick += new System.EventHandler(_OnLoadLessons);
            //
            // DisplayForm
            //
            ClientSize = new System.Drawing.Size(700, 500);
            Controls.Add(display);
            Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(133569))));
            Name = StringResources.GetString(268460);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = StringResources.GetString(268483);
            FormClosing += new FormClosingEventHandler(_OnClosing);
            Load += new System.EventHandler(this._OnLoad);
            Shown += new System.EventHandler(this._OnReset);

            this.display.ResumeLayout(false);
            this.layout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.screen)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
