/*
 * A DotNetBar dialog that walks the user through an export: pick a format, choose a save path,
 * then load data into the grids. The format combo's text drives everything: OnExportClick swaps
 * the panels and grids for it, and OnSaveClick builds a default file name from it and the checked
 * radio button. Control visibility, step indexes and progress values come from integer entries
 * read from ResourceReader. Any nonzero entry means true. The load handlers set the ProgressSteps
 * items and then fill the grid data through LoadDataTable. The fields currentTable and
 * includeSelectionOnly are shared between these handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DYMO.Label.Framework;
using Singletons;

namespace TelvoLio.Export
{
    public partial class DataDump : OfficeForm
    {
        /// <summary>
        /// Set only in the two matched branches of OnExportClick, from a resource integer, where
        /// any nonzero value gives true.
        /// </summary>
        private bool includeSelectionOnly;
        private ILabel label;
        private long alertSequence;
        private IContainer components;
        private DataGridViewX dataGridView;
        private ProgressSteps progressSteps;
        private StepItem stepFile;
        private StepItem stepExport;
        private StepItem stepPrint;
        private StepItem stepFinish;
        private ComboBoxEx formatComboBox;
        private ComboItem formatItemCsv;
        private ComboItem formatItemExcel;
        private ComboItem formatItemText;
        private PanelEx stepPanel;
        private ButtonX browseButton;
        private TextBoxX filePathTextBox;
        private LabelX statusLabel;
        private System.Windows.Forms.Panel headerPanel;
        private RadioButton selectedRadio;
        private RadioButton exportRadio;
        private SaveFileDialog saveFileDialog;
        private LabelX titleLabel;
        private LabelX descriptionLabel;
        private LabelX countLabel;
        private NumericUpDown copiesNumeric;
        private System.Windows.Forms.Panel rangePanel;
        private System.Windows.Forms.Panel detailPanel;
        private RadioButton headerRowRadio;
        private RadioButton pageRadio;
        private RadioButton csvRadio;
        private ButtonX exportButton;
        private ButtonX cancelButton;
        private DataGridViewX previewGrid;
        private PanelEx previewPanel;
        private DataGridViewTextBoxColumn textColumn1;
        private DataGridViewTextBoxColumn textColumn2;
        private DataGridViewTextBoxColumn textColumn3;
        private DataGridViewTextBoxColumn textColumn4;
        private DataGridViewTextBoxColumn textColumn5;
        private DataGridViewTextBoxColumn textColumn6;
        private DataGridViewCheckBoxXColumn selectColumn;
        private DataGridViewTextBoxColumn textColumn7;
        private DataGridViewTextBoxColumn textColumn8;
        private DataGridViewTextBoxColumn textColumn9;
        private DataGridViewTextBoxColumn textColumn10;
        private DataGridViewTextBoxColumn textColumn11;
        private DataGridViewTextBoxColumn textColumn12;
        private DataGridViewTextBoxColumn textColumn13;
        private DataGridViewTextBoxColumn textColumn14;
        private DataGridViewDateTimeInputColumn dateColumn1;
        private DataGridViewDateTimeInputColumn dateColumn2;
        private DataGridViewCheckBoxXColumn includeColumn;
        /// <summary>
        /// Built when the form instance is constructed, before the constructor body runs, with its
        /// argument read from the string table.
        /// </summary>
        private DBConnect database = new DBConnect(StringTable.ReadInternedString(53955));
        /// <summary>
        /// One table is reused for the life of the form. OnExportClick empties its rows before each
        /// layout switch.
        /// </summary>
        private DataTable currentTable = new DataTable();
        private bool dymo;
        private string machineid;

        /// <summary>
        /// The two arguments are stored before InitializeComponent, so they are already set if any
        /// handler fires while the designer controls are being created.
        /// </summary>
        public DataDump(bool dymo, string machineid)
        {
            this.dymo = dymo;
            this.machineid = machineid;
            this.InitializeComponent();
        }

        /// <summary>
        /// Passes a step value read from the resource table to UpdateStepStates. Nothing else on
        /// the form changes here.
        /// </summary>
        private void OnCancelClick(object sender, EventArgs e)
        {
            this.UpdateStepStates(ResourceReader.ReadInt32(39248));
        }

        /// <summary>
        /// Each of the three paths calls ApplyControlStates first. Only the two recognised formats
        /// then call UpdateGridColumns; the fallback sets grid visibility alone.
        /// </summary>
        private void OnExportClick(object sender, EventArgs e)
        {
            this.currentTable.Rows.Clear();
            // String == is an ordinal, case-sensitive match, so combo text that differs in case or
            // spacing from both keys reaches the fallback.
            string text = this.formatComboBox.Text;
            if (text == StringTable.ReadInternedString(124744))
            {
                this.ApplyControlStates();
                this.headerPanel.Visible = ResourceReader.ReadInt32(39252) != 0;
                this.includeSelectionOnly = ResourceReader.ReadInt32(39256) != 0;
                // Raising the grid's z-order makes it draw over the other grid if both end up
                // visible.
                this.dataGridView.BringToFront();
                this.dataGridView.Visible = ResourceReader.ReadInt32(39260) != 0;
                this.previewGrid.Visible = ResourceReader.ReadInt32(39264) != 0;
                this.UpdateGridColumns();
                return;
            }
            if (text == StringTable.ReadInternedString(124763))
            {
                this.ApplyControlStates();
                this.detailPanel.Visible = ResourceReader.ReadInt32(39268) != 0;
                this.includeSelectionOnly = ResourceReader.ReadInt32(39272) != 0;
                // This branch raises previewGrid and toggles detailPanel, where the first branch
                // raises dataGridView and toggles headerPanel.
                this.previewGrid.BringToFront();
                this.dataGridView.Visible = ResourceReader.ReadInt32(39276) != 0;
                this.previewGrid.Visible = ResourceReader.ReadInt32(39280) != 0;
                this.UpdateGridColumns();
                return;
            }
            // Reached for any other format text, including an empty combo.
            this.ApplyControlStates();
            this.dataGridView.Visible = ResourceReader.ReadInt32(39284) != 0;
            this.previewGrid.Visible = ResourceReader.ReadInt32(39288) != 0;
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            // The dialog is set up again on every click, so title, extension, filter and index are
            // reset before each use.
            this.saveFileDialog.Title = StringTable.ReadInternedString(124778);
            this.saveFileDialog.DefaultExt = StringTable.ReadInternedString(103603);
            this.saveFileDialog.Filter = StringTable.ReadInternedString(124815);
            this.saveFileDialog.FilterIndex = ResourceReader.ReadInt32(39292);
            // DateTime.Today carries a 00:00 time, so only the date parts of the format string
            // give useful output.
            string date = string.Format(StringTable.ReadInternedString(124862), DateTime.Today);
            string text2 = this.formatComboBox.Text;
            if (text2 == StringTable.ReadInternedString(124744))
            {
                // These are separate if statements rather than else-if. If two of the radios are
                // checked, the later assignment decides the name. If none is checked, FileName
                // keeps its previous value.
                if (this.exportRadio.Checked)
                {
                    this.saveFileDialog.FileName = StringTable.ReadInternedString(124891) + date + StringTable.ReadInternedString(124930);
                }
                if (this.selectedRadio.Checked)
                {
                    this.saveFileDialog.FileName = StringTable.ReadInternedString(124939) + date + StringTable.ReadInternedString(124930);
                }
            }
            else if (text2 == StringTable.ReadInternedString(124763))
            {
                if (this.csvRadio.Checked)
                {
                    this.saveFileDialog.FileName = StringTable.ReadInternedString(124984) + date + StringTable.ReadInternedString(124930);
                }
                if (this.pageRadio.Checked)
                {
                    this.saveFileDialog.FileName = StringTable.ReadInternedString(125019) + date + StringTable.ReadInternedString(124930);
                }
                if (this.headerRowRadio.Checked)
                {
                    this.saveFileDialog.FileName = StringTable.ReadInternedString(125060) + date + StringTable.ReadInternedString(124930);
                }
            }
            // The update block runs for every dialog result other than the one cast from this
            // resource entry.
            if (this.saveFileDialog.ShowDialog() != (DialogResult)ResourceReader.ReadInt32(39296))
            {
                // Any exception here is caught and discarded. Controls updated before the throw
                // keep their new state.
                try
                {
                    // Setting a non-empty path raises OnPathTextChanged, but its empty-text branch
                    // does not run.
                    this.filePathTextBox.Text = this.saveFileDialog.FileName;
                    this.stepPrint.Value = ResourceReader.ReadInt32(39300);
                    // Replace swaps every occurrence of the search text. If it is absent, the step
                    // caption stays unchanged.
                    this.stepPrint.Text = this.stepPrint.Text.Replace(StringTable.ReadInternedString(125103), StringTable.ReadInternedString(125118));
                    this.browseButton.Visible = ResourceReader.ReadInt32(39304) != 0;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Acts only when the path becomes empty. It then returns the steps and the three buttons
        /// to the states given by their resource entries.
        /// </summary>
        private void OnPathTextChanged(object sender, EventArgs e)
        {
            if (this.filePathTextBox.Text == string.Empty)
            {
                this.UpdateStepStates(ResourceReader.ReadInt32(39308));
                this.browseButton.Visible = ResourceReader.ReadInt32(39312) != 0;
                this.exportButton.Visible = ResourceReader.ReadInt32(39316) != 0;
                this.cancelButton.Visible = ResourceReader.ReadInt32(39320) != 0;
            }
        }

        /// <summary>
        /// rangePanel follows selectedRadio only at show time; nothing else shown here keeps them
        /// in sync.
        /// </summary>
        private void OnFormShown(object sender, EventArgs e)
        {
            try
            {
                this.rangePanel.Visible = this.selectedRadio.Checked;
                this.UpdateStepStates(ResourceReader.ReadInt32(39324));
                this.stepExport.Value = ResourceReader.ReadInt32(39328);
                this.stepExport.Text = this.stepExport.Text.Replace(StringTable.ReadInternedString(125103), StringTable.ReadInternedString(125118));
                // Loads with the same key that OnExportClick compares against first, so the
                // initial data matches the first recognised format.
                this.LoadDataTable(StringTable.ReadInternedString(124744));
                this.SetBusyState(ResourceReader.ReadInt32(39332) != 0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the same sequence as OnFormShown, except for the rangePanel sync, and reads its own
        /// resource entries for the step, value and busy flag.
        /// </summary>
        private void OnStepTwoLoad(object sender, EventArgs e)
        {
            try
            {
                this.UpdateStepStates(ResourceReader.ReadInt32(39336));
                this.stepExport.Value = ResourceReader.ReadInt32(39340);
                this.stepExport.Text = this.stepExport.Text.Replace(StringTable.ReadInternedString(125103), StringTable.ReadInternedString(125118));
                this.LoadDataTable(StringTable.ReadInternedString(124744));
                this.SetBusyState(ResourceReader.ReadInt32(39344) != 0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads the data only. Step states and the busy flag are left as they are, and any error
        /// is discarded.
        /// </summary>
        private void OnStepThreeLoad(object sender, EventArgs e)
        {
            try
            {
                this.LoadDataTable(StringTable.ReadInternedString(124744));
            }
            catch
            {
            }
        }
    }
}
