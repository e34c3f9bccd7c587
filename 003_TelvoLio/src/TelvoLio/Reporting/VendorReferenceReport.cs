using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Reporting
{
    /// <summary>
    /// The vendor reference report: the vendors on record (table Vendor), reloaded when the
    /// acquisition windows change them. The acquisition windows refresh every open one.
    /// </summary>
    public class VendorReferenceReport : OfficeForm
    {
        private readonly DataGridView vendorGrid;
        private readonly string restored;
        private readonly bool stickyDate;
        private readonly bool dymo;

        public VendorReferenceReport(string Restored, bool StickyDate, bool DYMO)
        {
            restored = Restored;
            stickyDate = StickyDate;
            dymo = DYMO;
            SuspendLayout();
            vendorGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, Name = "vendorGrid" };
            Controls.Add(vendorGrid);
            ClientSize = new Size(900, 560);
            Name = "VendorReferenceReport";
            Text = "Vendor Reference Report";
            Load += (sender, e) => Reload();
            ResumeLayout(false);
        }

        /// <summary>Reads the vendors again.</summary>
        public void Reload()
        {
            vendorGrid.DataSource = new DataAccess().LoadVendors;
        }
    }
}
