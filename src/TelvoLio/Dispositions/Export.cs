/*
 * Lets the user build an export transaction by scanning firearms into it and showing them in a
 * grid. On load it sets date and count defaults and hooks the host form's closing event. Pressing
 * Enter validates the inputs, saves a new record first when needed, and adds the scanned text to
 * that record through Transaction_Repository. It then reloads the grid and updates the count and
 * export button. currentRecordId is the state shared across these steps, and the closing handler
 * uses it to refresh the saved transaction.
 */
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using TelvoLio.Utility;
using TelvoLio.QuickBooks;
using TelvoLio.WebHelp;
using DYMO.Label.Framework;
using System.ComponentModel;
using System.Media;

namespace TelvoLio.Dispositions
{
    public partial class Export : UserControl
    {
        //Declarations
        private List<TempFirearm_Model> firearms;
        private long alertElapsed;
        private IContainer components;
        private LabelX titleLabel;
        private LabelX noteLabel;
        private DateTimeInput dateInput;
        private TelvoLio.Controls.TextBoxBase codeBox;
        private LabelX firstNameLabel;
        private LabelX lastNameLabel;
        private LabelX addressLabel;
        private TelvoLio.Controls.TextBoxBase addressBox;
        private TelvoLio.Controls.TextBoxBase identifierTextBox;
        private LabelX identifierLabel;
        private LabelX quantityLabel;
        private TextBoxX countBox;
        private ButtonX exportButton;
        private ButtonX removeButton;
        private LabelX statusLabel;
        private PanelEx buttonPanel;
        private DataGridViewX firearmsGrid;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem addMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private Highlighter validationHighlighter;
        private CheckBoxX exportCheckBox;
        private LabelX descriptionLabel;
        private TelvoLio.Controls.TextBoxBase searchTextBox;
        private PanelEx footerPanel;
        private TableLayoutPanel layoutPanel;
        private ReflectionLabel brandLabel;
        private TelvoLio.Controls.TextBoxBase nameBox;
        private LabelX serialLabel;
        private TelvoLio.Controls.TextBoxBase dateBox;
        private LabelX modelLabel;
        private TelvoLio.Controls.TextBoxBase amountBox;
        private TelvoLio.Controls.TextBoxBase caliberBox;
        private TelvoLio.Controls.TextBoxBase importerTextBox;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn dateColumn;
        private DataGridViewTextBoxColumn typeColumn;
        private DataGridViewTextBoxColumn countColumn;
        private DataGridViewTextBoxColumn statusColumn;
        private DataGridViewTextBoxColumn caliberColumn;
        private DataGridViewTextBoxColumn modelColumn;
        private DataGridViewTextBoxColumn serialColumn;
        private DataGridViewTextBoxColumn makerColumn;
        private DataGridViewTextBoxColumn importerColumn;
        private DataGridViewTextBoxColumn noteColumn;
        private DataGridViewTextBoxColumn exportColumn;
        private DataGridViewTextBoxColumn totalColumn;
        private F4473 form4473 = new F4473();
        private Status_Model statusModel = new Status_Model();
        private int defaultSelection = Enums.PaymentMethod.Cash;
        /// <summary>
        /// Id of the record that scans are added to; in this code only SaveForm's result changes
        /// it, and FormClosing and LoadRecords read it.
        /// </summary>
        private int currentRecordId = 0;



        #region Constructor & Form Loaders

        /// <summary>
        /// Initialize the form
        /// </summary>
        public Export()
        {
            InitializeComponent();
        }


        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Clears the 0x02000000 bit from the extended window style that the base control
                // would otherwise pass on.
                createParams.ExStyle = createParams.ExStyle & ~0x02000000;
                return createParams;
            }
        }


        /// <summary>
        /// Sets the default date and count, focuses the identifier box and hooks the closing handler.
        /// </summary>
        private void Export_Load(object sender, EventArgs e)
        {
            dateInput.Value = DateTime.Now;
            // Capping MaxDate at the current time stops the date picker from accepting a future
            // date.
            dateInput.MaxDate = DateTime.Now;
            countBox.Text = "0";
            identifierTextBox.Focus();
            if (V.ExportLocked)
            {
                exportCheckBox.Enabled = false;
            }
            // The handler is attached to the containing form, so the transaction refresh runs when
            // that window closes, not when this control is removed.
            FindForm().FormClosing += new FormClosingEventHandler(Export_FormClosing);
        }


        /// <summary>
        /// Refreshes the current transaction when the form closes.
        /// </summary>
        private void Export_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the id still equals FIDType.New, no record has been saved from this control,
            // so there is nothing to refresh.
            if (currentRecordId != Enums.FIDType.New)
            {
                using (DataAccess da = Data.DB)
                {
                    Transaction_Repository.TransactionRefresh(da, currentRecordId);
                }
            }
        }


        /// <summary>
        /// Fills the firearms grid for the given record.
        /// </summary>
        private void LoadRecords(int recordId)
        {

            using (DataAccess da = Data.DB)
            {
                // The connection is disposed before binding; the grid works only on the returned
                // list.
                firearms = Transaction_Repository.TransactionFIDGet(da, recordId);
            };

            firearmsGrid.DataSource = firearms;
            try
            {
                // The loop stops one short of the end, so the last column stays editable: with 5
                // columns, indexes 0 to 3 become read-only. Any exception here is ignored.
                for (int i = 0; i < firearmsGrid.Columns.Count - 1; i++)
                {
                    firearmsGrid.Columns[i].ReadOnly = true;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Loads the help file
        /// </summary>
        private void Export_HelpRequested(object sender, HelpEventArgs e)
        {
            HelpForm _help = new HelpForm();
            // Reuses an open window whose Text is "frmHelpForm" rather than the fresh instance, so
            // repeated help requests bring one window forward.
            foreach (Form _f in Application.OpenForms)
            {
                if (_f.Text == "frmHelpForm")
                {
                    _help = _f as HelpForm;
                    break;
                }
            }
            _help.HelpTopic = "Export";
            _help.Show();
            _help.WindowState = FormWindowState.Maximized;
            _help.BringToFront();
            _help.Focus();
            _help.Refresh();
        }
        #endregion


        /// <summary>
        /// Keyboard shortcut for the search box:
        /// Enter: Add the scanned firearm to the current record, saving the record first when it is new
        /// </summary>
        private void Export_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    // The record already exists, so the scan is added directly; the accept or
                    // reject sound follows the add's boolean result and plays only when sounds are
                    // enabled.
                    if (currentRecordId != Enums.FIDType.New && ValidateInputs())
                    {
                        using (DataAccess da = Data.DB)
                        {
                            if (Transaction_Repository.TransactionFirearmAdd(da, currentRecordId, searchTextBox.Text.Trim()))
                            {
                                if (V.PlaySounds)
                                {
                                    new SoundPlayer(Properties.Resources.ScanAccepted).Play();
                                }
                            }
                            else if (V.PlaySounds)
                            {
                                new SoundPlayer(Properties.Resources.ScanRejected).Play();
                            }
                        }
                    }
                    else if (ValidateInputs())
                    {
                        // SaveForm's returned id becomes currentRecordId before the add, so the
                        // next Enter takes the first branch instead of saving again.
                        currentRecordId = SaveForm();
                        using (DataAccess da = Data.DB)
                        {
                            if (Transaction_Repository.TransactionFirearmAdd(da, currentRecordId, searchTextBox.Text.Trim()))
                            {
                                if (V.PlaySounds)
                                {
                                    new SoundPlayer(Properties.Resources.ScanAccepted).Play();
                                }
                            }
                            else if (V.PlaySounds)
                            {
                                new SoundPlayer(Properties.Resources.ScanRejected).Play();
                            }
                        }
                    }
                }
                catch
                {
                }

                // The reload runs even when validation failed or an exception was swallowed, so
                // the grid always shows what is stored for currentRecordId.
                LoadRecords(currentRecordId);
                firearmsGrid.Refresh();
                // The count comes from the reloaded grid, not from the add's result; after three
                // accepted scans it reads 3.
                countBox.Text = firearmsGrid.Rows.Count.ToString();
                // Export stays disabled until the record has at least one firearm.
                exportButton.Enabled = (firearmsGrid.Rows.Count > 0);
                // Clearing and refocusing the search box readies it for the next scan.
                searchTextBox.Text = string.Empty;
                searchTextBox.Focus();
                e.Handled = true;
                // Marking the key handled and suppressing the key press keeps Enter from also
                // reaching the focused control.
                e.SuppressKeyPress = true;
            }
        }
    }
}
