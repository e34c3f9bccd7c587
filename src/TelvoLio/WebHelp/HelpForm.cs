using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.WebHelp
{
    /// <summary>
    /// The help window (named "frmWeb"): shows a help page, help file or topic from the program's
    /// Help folder in a browser, or plain help text given to LoadContent.
    /// </summary>
    public class HelpForm : OfficeForm
    {
        private static HelpForm instance;
        private WebBrowser browser;
        private TextBox textContent;
        private string helpUrl = string.Empty;
        private string helpTopic = string.Empty;
        private string tocFile = string.Empty;
        private string fileName = string.Empty;

        public HelpForm()
        {
            InitializeComponent();
        }

        /// <summary>A help window for the given window: the topic named after it.</summary>
        public HelpForm(Form owner) : this()
        {
            HelpTopic = owner == null ? string.Empty : owner.Name;
        }

        /// <summary>A help window showing the given topic.</summary>
        public HelpForm(string topic) : this()
        {
            HelpTopic = topic;
        }

        /// <summary>The shared help window; a new one once the last has been closed.</summary>
        public static HelpForm Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new HelpForm();
                }
                return instance;
            }
        }

        /// <summary>Folder holding the help pages and files.</summary>
        public static string HelpFolder
        {
            get { return Path.Combine(Application.StartupPath, "Help"); }
        }

        /// <summary>Text of a help file from the Help folder.</summary>
        public static string GetHelpResource(string name)
        {
            return File.ReadAllText(Path.Combine(HelpFolder, name));
        }

        public string HelpUrl
        {
            get { return helpUrl; }
            set
            {
                helpUrl = value ?? string.Empty;
                if (helpUrl.Length > 0)
                    Navigate(helpUrl);
            }
        }

        public string HelpTopic
        {
            get { return helpTopic; }
            set
            {
                helpTopic = value ?? string.Empty;
                if (helpTopic.Length > 0)
                    ShowHelpTopic(helpTopic);
            }
        }

        /// <summary>Help file and page to open, relative to the program's folder.</summary>
        public string TocFile
        {
            get { return tocFile; }
            set
            {
                tocFile = value ?? string.Empty;
                if (tocFile.Length > 0)
                    Navigate(Path.Combine(Application.StartupPath, tocFile));
            }
        }

        /// <summary>A help document in the Help folder, such as a PDF.</summary>
        public string Filename
        {
            get { return fileName; }
            set
            {
                fileName = value ?? string.Empty;
                if (fileName.Length > 0)
                    Navigate(Path.Combine(HelpFolder, fileName));
            }
        }

        /// <summary>Shows the topic the window's Tag names.</summary>
        public void SetHelpSearch()
        {
            HelpTopic = System.Convert.ToString(Tag);
        }

        public void ShowHelpTopic(string topic)
        {
            Navigate(Path.Combine(HelpFolder, topic));
        }

        /// <summary>Opens a page of the Help folder by its name, without extension.</summary>
        public void NavigateToPage(string page)
        {
            Navigate(Path.Combine(HelpFolder, page + ".htm"));
        }

        public void Navigate(string url)
        {
            textContent.Visible = false;
            browser.Visible = true;
            browser.Navigate(url);
        }

        /// <summary>Shows help text in place of the browser.</summary>
        public void LoadContent(string content)
        {
            browser.Visible = false;
            textContent.Text = content;
            textContent.Visible = true;
        }

        /// <summary>Stops a page that is still loading.</summary>
        public void CleanupWorker()
        {
            if (browser.IsBusy)
                browser.Stop();
        }

        /// <summary>Shows the whole page or document in the window's width.</summary>
        public void FitToPage()
        {
            browser.Dock = DockStyle.Fill;
            browser.ScrollBarsEnabled = true;
        }

        /// <summary>Places the window at the right of the screen's working area.</summary>
        public void SetDesktopLocation()
        {
            Rectangle area = Screen.FromControl(this).WorkingArea;
            SetDesktopLocation(System.Math.Max(area.Left, area.Right - Width), area.Top);
        }

        /// <summary>Brings the window to the front; true when it could be shown.</summary>
        public new bool Activate()
        {
            base.Activate();
            return Visible && !IsDisposed;
        }

        private void InitializeComponent()
        {
            browser = new WebBrowser();
            textContent = new TextBox();
            SuspendLayout();
            browser.Dock = DockStyle.Fill;
            browser.ScriptErrorsSuppressed = true;
            textContent.Dock = DockStyle.Fill;
            textContent.Multiline = true;
            textContent.ReadOnly = true;
            textContent.ScrollBars = ScrollBars.Both;
            textContent.Visible = false;
            Controls.Add(browser);
            Controls.Add(textContent);
            ClientSize = new Size(900, 640);
            Name = "frmWeb";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Help";
            ResumeLayout(false);
        }
    }
}
