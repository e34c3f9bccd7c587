namespace TelvoLio.UI
{
    public partial class Versions
    {
        /// <summary>
        /// Builds the window: one read-only grid of the program's versions.
        /// </summary>
        private void InitializeComponent()
        {
            this.superGridControl1 = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.colVersion = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.colDate = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.colNote = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.colTag = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.SuspendLayout();
            // 
            // superGridControl1
            // 
            this.superGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superGridControl1.Location = new System.Drawing.Point(0, 0);
            this.superGridControl1.Name = "superGridControl1";
            this.superGridControl1.PrimaryGrid.AutoGenerateColumns = false;
            this.superGridControl1.PrimaryGrid.Columns.Add(this.colVersion);
            this.superGridControl1.PrimaryGrid.Columns.Add(this.colDate);
            this.superGridControl1.PrimaryGrid.Columns.Add(this.colNote);
            this.superGridControl1.PrimaryGrid.Columns.Add(this.colTag);
            this.superGridControl1.Size = new System.Drawing.Size(684, 411);
            this.superGridControl1.TabIndex = 0;
            // 
            // colVersion
            // 
            this.colVersion.DataPropertyName = "Version";
            this.colVersion.HeaderText = "Version";
            this.colVersion.Name = "colVersion";
            this.colVersion.ReadOnly = true;
            // 
            // colDate
            // 
            this.colDate.DataPropertyName = "DateReleased";
            this.colDate.HeaderText = "Released";
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            // 
            // colNote
            // 
            this.colNote.DataPropertyName = "Note";
            this.colNote.HeaderText = "Note";
            this.colNote.Name = "colNote";
            this.colNote.ReadOnly = true;
            this.colNote.Width = 350;
            // 
            // colTag
            // 
            this.colTag.DataPropertyName = "Tag";
            this.colTag.HeaderText = "Tag";
            this.colTag.Name = "colTag";
            this.colTag.ReadOnly = true;
            // 
            // Versions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 411);
            this.Controls.Add(this.superGridControl1);
            this.Name = "Versions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Versions";
            this.Load += new System.EventHandler(this.Versions_Load);
            this.ResumeLayout(false);
        }
    }
}
