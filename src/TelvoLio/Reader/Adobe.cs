/*
 * Hosts an ActiveX PDF viewer in a form and opens a fixed, folder-less PDF file name when the form
 * loads.
 */
using System;
using System.Windows.Forms;
using AxAcroPDFLib;
using TelvoLio.Remotable;

namespace TelvoLio.Reader
{
    public partial class Adobe : DevComponents.DotNetBar.OfficeForm
    {
        public Adobe()
        {
            InitializeComponent();
        }

        private void Adobe_Load(object sender, EventArgs e)
        {
            ar_PdfView.LoadFile("c88discontinues.pdf");
        }
    }
}
