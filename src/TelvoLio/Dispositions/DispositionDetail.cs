using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The firearms of one destruction form (Scrap control): lists them and, on Destroyed, records
    /// their destruction on the chosen date (DispositionForms status and approval date, each
    /// firearm's disposition date and type). (Written from its caller, the Scrap control.)
    /// </summary>
    public class DispositionDetail : OfficeForm
    {
        private readonly string formName;
        private readonly DataTable items;
        private readonly DateTime dispositionDate;
        private readonly int userId;
        private readonly DataGridViewX itemsGrid;
        private readonly ButtonX buttonDestroyed;
        private readonly ButtonX buttonClose;

        public DispositionDetail(string formName, DataTable items, DateTime dispositionDate, int userId)
        {
            this.formName = formName;
            this.items = items;
            this.dispositionDate = dispositionDate;
            this.userId = userId;
            itemsGrid = new DataGridViewX();
            buttonDestroyed = new ButtonX();
            buttonClose = new ButtonX();
            SuspendLayout();
            itemsGrid.Dock = DockStyle.Top;
            itemsGrid.Height = 300;
            itemsGrid.ReadOnly = true;
            itemsGrid.AllowUserToAddRows = false;
            itemsGrid.DataSource = items;
            buttonDestroyed.Text = "Destroyed";
            buttonDestroyed.Location = new Point(520, 310);
            buttonDestroyed.Size = new Size(90, 23);
            buttonDestroyed.Click += new EventHandler(OnDestroyedClick);
            buttonClose.Text = "Close";
            buttonClose.Location = new Point(616, 310);
            buttonClose.Size = new Size(75, 23);
            buttonClose.DialogResult = DialogResult.Cancel;
            CancelButton = buttonClose;
            ClientSize = new Size(700, 345);
            Controls.Add(itemsGrid);
            Controls.Add(buttonDestroyed);
            Controls.Add(buttonClose);
            StartPosition = FormStartPosition.CenterParent;
            Name = "DispositionDetail";
            Text = formName;
            ResumeLayout(false);
        }

        private void OnDestroyedClick(object sender, EventArgs e)
        {
            if (items.Rows.Count == 0)
                return;
            using (DBConnect db = new DBConnect(Config.DatabasePath))
            {
                int formId = Convert.ToInt32(items.Rows[0]["FormID"]);
                db.Select("UPDATE dbo.[DispositionForms] SET [status] = 'Destroyed', [approvedDate] = @para_string_1 WHERE [SoldBy] = @para_int_1",
                    formId, userId, dispositionDate.ToString("yyyy-MM-dd"), "", "", false);
                foreach (DataRow item in items.Rows)
                {
                    db.Select("UPDATE dbo.[firearms] SET [dispositiondate] = @para_string_1, [dispositiontype] = 'Destroyed', [user_id] = @para_int_2 WHERE [id] = @para_int_1",
                        Convert.ToInt32(item["FirearmID"]), userId, dispositionDate.ToString("yyyy-MM-dd"), "", "", false);
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
