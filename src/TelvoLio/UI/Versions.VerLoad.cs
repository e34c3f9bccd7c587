/*
 * Fills a grid with rows from a database query when the form loads. The query text is fetched from
 * a string resource by a numeric key, and the returned table is bound as the grid's data source.
 */
using DevComponents.DotNetBar.SuperGrid;
using TelvoLio.Utility;
using System;

namespace TelvoLio.UI
{
    public partial class Versions : DevComponents.DotNetBar.OfficeForm
    {
        private System.ComponentModel.IContainer components;
        private SuperGridControl superGridControl1;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;

        DataAccess dataAccess = new DataAccess();

        public Versions()
        {
            InitializeComponent();
        }

        private void Ver_Load(object sender, EventArgs e)
        {
            // Assigning the data source replaces any rows shown before, so the grid shows only
            // this query's result.
            superGridControl1.PrimaryGrid.DataSource = dataAccess.GetDataTable(Singletons.StringResources.GetString(135512));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check covers the case where components was never assigned.
                if (components != null) { components.Dispose(); }
            }

            base.Dispose(disposing);
        }
    }
}
