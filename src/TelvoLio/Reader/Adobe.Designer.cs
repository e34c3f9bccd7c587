namespace TelvoLio.Reader
{
    partial class Adobe
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Adobe));
            this.ar_PdfView = new AxAcroPDFLib.AxAcroPDF();
            ((System.ComponentModel.ISupportInitialize)(this.ar_PdfView)).BeginInit();
            this.SuspendLayout();
            // 
            // ar_PdfView
            // 
            this.ar_PdfView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ar_PdfView.Enabled = true;
            this.ar_PdfView.Location = new System.Drawing.Point(0, 0);
            this.ar_PdfView.Name = "ar_PdfView";
            this.ar_PdfView.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ar_PdfView.OcxState")));
            this.ar_PdfView.Size = new System.Drawing.Size(784, 561);
            this.ar_PdfView.TabIndex = 0;
            // 
            // Adobe
            // 
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.ar_PdfView);
            this.DoubleBuffered = true;
            this.Name = "Adobe";
            this.Text = "Adobe";
            this.Load += new System.EventHandler(this.Adobe_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ar_PdfView)).EndInit();
            this.ResumeLayout(false);
        }

        private AxAcroPDFLib.AxAcroPDF ar_PdfView;
    }
}
