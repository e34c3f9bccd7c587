/*
 * Strips non-digit characters from a string and reloads the firearm grid from the data access
 * layer, using an ID read from ResourceBlob. Selecting a cell and a reload request run the same
 * steps: empty and unbind the second grid, then rebind the main grid.
 */
using TelvoLio.Models;
using Helpers;
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace TelvoLio.LEEP
{
    using System;
    using System.Text;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar.Metro;
    using DevComponents.DotNetBar.Rendering;
    using Models;

    public partial class PistolFormWA : OfficeForm
    {
        private string FilterCharacters(string SSN)
        {
            // The result can never be longer than the input, so the input length is used as
            // capacity.
            StringBuilder ssn = new StringBuilder(SSN.Length);
            for (int i = 0; i < SSN.Length; i++)
            {
                // Only ASCII digits are kept, so "12-3a4" gives "1234".
                if (System.Linq.Enumerable.Contains<char>("1234567890", SSN[i]))
                {
                    ssn.Append(SSN[i]);
                }
            }
            return ssn.ToString();
        }

        private void LoadFirearms2()
        {
            // The list is stored in pistols and bound as the same object.
            pistols = dataAccess.GetTempFirearmsByID(ResourceBlob.ReadInt32(55356));
            dataGridView.DataSource = pistols;
        }

        private void HandleSelectionCellMouse(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The second grid stays empty after this.
            dataGridViewTwo.Rows.Clear();
            dataGridViewTwo.DataSource = null;
            LoadFirearms2();
        }

        private void HandleReloadRequest(object sender, EventArgs e)
        {
            dataGridViewTwo.Rows.Clear();
            dataGridViewTwo.DataSource = null;
            LoadFirearms2();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Null when the form created no designer components.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
