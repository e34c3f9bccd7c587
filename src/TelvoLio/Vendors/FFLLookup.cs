/*
 * Shows a browser filling the form at a fixed lookup page, and each time a document finishes
 * loading it writes that page's element with id "html" to one fixed local path.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Vendors
{
    public class FFLLookup : DevComponents.DotNetBar.OfficeForm
    {
        private System.ComponentModel.IContainer components = null;
        private WebBrowser wbrFFL;

        public FFLLookup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes the HTML of the loaded page's element to a local file
        /// </summary>
        private void SaveToFile(Object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The writer opens before the lookup, so each load overwrites the file, leaving it
            // empty when no element matches; the folder must already exist.
            using (StreamWriter writer = new StreamWriter("C:\\temp\\FFL.pdf"))
            {
                // This matches the id attribute, not the tag name.
                HtmlElement element = wbrFFL.Document.GetElementById("html");
                if (element != null)
                {
                    writer.Write(element.OuterHtml);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setting Url here starts navigation as soon as the form is constructed.
        /// </summary>
        private void InitializeComponent()
        {
            this.wbrFFL = new WebBrowser();
            this.SuspendLayout();
            // 
            // wbrFFL
            // 
            this.wbrFFL.Dock = DockStyle.Fill;
            this.wbrFFL.Location = new Point(0, 0);
            this.wbrFFL.MinimumSize = new Size(20, 20);
            this.wbrFFL.Name = "wbrFFL";
            this.wbrFFL.ScriptErrorsSuppressed = true;
            this.wbrFFL.Size = new Size(1024, 768);
            this.wbrFFL.TabIndex = 0;
            this.wbrFFL.Url = new Uri("https://ffl-lookup.example/", UriKind.Absolute);
            this.wbrFFL.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.SaveToFile);
            // 
            // FFLLookup
            // 
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.wbrFFL);
            this.DoubleBuffered = true;
            this.Name = "FFLLookup";
            this.Text = "FFL Lookup";
            this.ResumeLayout(false);
        }
    }
}
