using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.GraphicsDB;

namespace TelvoLio.ManScrap
{
    /// <summary>
    /// The details window the scrap dialog opens outside MO mode: the firearm's record and its
    /// pictures, read only. Its layout was not shipped; this is the plainest one with what the
    /// dialog hands it.
    /// </summary>
    public class ScrapDetailsDialog : OfficeForm
    {
        private readonly DataGridView dataGridFirearm;
        private readonly ImageUC imageFirearm;

        public ScrapDetailsDialog(DataTable pictures, DataTable firearm, DataTable filter)
        {
            Text = "Details";
            ClientSize = new System.Drawing.Size(452, 368);
            StartPosition = FormStartPosition.CenterScreen;
            imageFirearm = new ImageUC { Dock = DockStyle.Fill, dbCatalog = "FFL", deletebutton = false };
            dataGridFirearm = new DataGridView { Dock = DockStyle.Top, Height = 60, ReadOnly = true, AllowUserToAddRows = false, DataSource = firearm };
            Controls.Add(imageFirearm);
            Controls.Add(dataGridFirearm);
            imageFirearm.ImageIndex = pictures;
            imageFirearm.SetInitialImage();
        }

        public DialogResult ShowDetails()
        {
            return ShowDialog();
        }
    }
}
