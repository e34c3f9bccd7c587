/*
 * Shows a grid of version records, filled once from the Versions table when the form loads.
 */
using System.ComponentModel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace TelvoLio.UI
{
    public partial class Versions : OfficeForm
    {
        private IContainer components;
        private SuperGridControl superGridControl1;
        private GridColumn colVersion;
        private GridColumn colDate;
        private GridColumn colNote;
        private GridColumn colTag;
        /// <summary>
        /// Created along with the form, so the load handler can query it without further setup.
        /// </summary>
        private DataAccess dataAccess = new DataAccess();
        public Versions()
        {
            InitializeComponent();
        }
        private void Versions_Load(object sender, System.EventArgs e)
        {
            // Assigning the query result as the grid's data source fills the rows; the descending
            // sort puts the highest Version value in the first row.
            superGridControl1.PrimaryGrid.DataSource = dataAccess.Select("SELECT Version, DateReleased, Note, Tag FROM Versions ORDER BY Version DESC");
        }
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the components container.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
