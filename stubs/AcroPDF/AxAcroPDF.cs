// Stand-in for AxAcroPDFLib.AxAcroPDF (the Adobe Reader ActiveX control, COM, Windows-only): a plain control that
// shows which PDF it holds, with a link that opens the file in the system's PDF viewer.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : UserControl, ISupportInitialize
    {
        private readonly LinkLabel fileLink;
        private string fileName;

        public AxAcroPDF()
        {
            fileLink = new LinkLabel { Dock = DockStyle.Top, AutoSize = true };
            fileLink.LinkClicked += OnLinkClicked;
            Controls.Add(fileLink);
        }

        [Browsable(false)]
        public AxHost.State OcxState { get; set; }

        public string src
        {
            get { return fileName; }
            set { LoadFile(value); }
        }

        /// <summary>Takes the PDF to show; false when the file does not exist.</summary>
        public bool LoadFile(string path)
        {
            fileName = path;
            bool exists = !string.IsNullOrEmpty(path) && File.Exists(path);
            fileLink.Text = exists ? "Open " + Path.GetFileName(path) : "The file " + path + " cannot be found.";
            fileLink.LinkArea = exists ? new LinkArea(0, fileLink.Text.Length) : new LinkArea(0, 0);
            return exists;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                Process.Start(new ProcessStartInfo(Path.GetFullPath(fileName)) { UseShellExecute = true });
        }
    }
}
