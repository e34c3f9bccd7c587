using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.FireamEdit
{
    /// <summary>
    /// The layout of the edit windows that find rows by the typed text, change them in the grid and save them
    /// (ColumnEditForm's CFLCEdit and InventoryIDEdit, Shipping.ShippingManager, ZIPEdit): the find box, Find and Save
    /// buttons over the grid. Each window gives what Find and Save do.
    /// </summary>
    public abstract class FindSaveForm : OfficeForm
    {
        protected TextBox textFind;
        protected Button buttonFind;
        protected Button buttonSave;
        protected DataGridView grid;
        protected Panel panelTop;

        protected FindSaveForm(string name, string text)
        {
            InitializeComponent(name, text);
        }

        protected abstract void Find();

        protected abstract void Save();

        /// <summary>
        /// Ends the grid's cell edit and the edit of its current row in the table it shows, so a value typed and saved
        /// straight away is in the table's changes.
        /// </summary>
        protected void EndRowEdit(DataTable table)
        {
            grid.EndEdit();
            BindingContext[table].EndCurrentEdit();
        }

        private void InitializeComponent(string name, string text)
        {
            panelTop = new Panel();
            textFind = new TextBox();
            buttonFind = new Button();
            buttonSave = new Button();
            grid = new DataGridView();
            SuspendLayout();
            textFind.Location = new Point(8, 8);
            textFind.Width = 160;
            buttonFind.Location = new Point(176, 6);
            buttonFind.Text = "Find";
            buttonFind.Click += delegate { Find(); };
            buttonSave.Location = new Point(256, 6);
            buttonSave.Text = "Save";
            buttonSave.Click += delegate { Save(); };
            panelTop.Controls.Add(textFind);
            panelTop.Controls.Add(buttonFind);
            panelTop.Controls.Add(buttonSave);
            panelTop.Dock = DockStyle.Top;
            panelTop.Height = 36;
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            Controls.Add(grid);
            Controls.Add(panelTop);
            AcceptButton = buttonFind;
            ClientSize = new Size(800, 560);
            Name = name;
            StartPosition = FormStartPosition.CenterParent;
            Text = text;
            ResumeLayout(false);
        }
    }
}
