using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Sandbox
{
    /// <summary>The sandbox window: shows the firearm records of FirearmGrid in its grid.</summary>
    public class Shovel : OfficeForm
    {
        private readonly FirearmGrid firearmGrid;

        public Shovel()
        {
            firearmGrid = new FirearmGrid();
            SuspendLayout();
            firearmGrid.SuperGridControl1.Dock = DockStyle.Fill;
            Controls.Add(firearmGrid.SuperGridControl1);
            ClientSize = new Size(1000, 600);
            Name = "Shovel";
            Text = "Sandbox";
            Load += new EventHandler(Shovel_Load);
            FormClosed += new FormClosedEventHandler(Shovel_FormClosed);
            ResumeLayout(false);
        }

        private void Shovel_Load(object sender, EventArgs e)
        {
            firearmGrid.PopulateGrid();
            Text = "Sandbox (" + firearmGrid.GetRowCount() + ")";
        }

        private void Shovel_FormClosed(object sender, FormClosedEventArgs e)
        {
            firearmGrid.Dispose();
        }
    }
}
