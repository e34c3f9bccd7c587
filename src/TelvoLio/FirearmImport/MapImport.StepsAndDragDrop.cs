/*
 * Runs a column-mapping wizard: the user drags spreadsheet column names from labels onto field
 * text boxes, and each drop renames the matching importDT column to that field's Tag. After every
 * drop or clear, UpdateStepState recounts the filled value boxes to set stepMap's progress and
 * ImportButton. SetWizardStep and ApplyInitialStep set indicator values and swap a marker
 * substring in their text. The shown handler runs ImportRecords and then closes the form.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.FirearmImport
{
    public partial class MapImport : OfficeForm
    {
        /// <summary>
        /// The first matching flag sets stepMap and stepImport, the second sets only stepImport,
        /// and any other value resets all three indicators.
        /// </summary>
        private void SetWizardStep(int step)
        {
            if (step == IntConstants.GetFlag(55344))
            {
                stepMap.Value = IntConstants.GetFlag(55352);
                stepMap.Text = stepMap.Text.Replace(StringResources.GetString(118984), StringResources.GetString(250884));
                stepImport.Value = IntConstants.GetFlag(55356);
                stepImport.Text = stepImport.Text.Replace(StringResources.GetString(118984), StringResources.GetString(250884));
                return;
            }
            if (step == IntConstants.GetFlag(55348))
            {
                stepImport.Value = IntConstants.GetFlag(55360);
                stepImport.Text = stepImport.Text.Replace(StringResources.GetString(118984), StringResources.GetString(250884));
                return;
            }

            stepOne.Value = IntConstants.GetFlag(55364);
            stepOne.Text = stepOne.Text.Replace(StringResources.GetString(118984), StringResources.GetString(250884));
            stepMap.Value = IntConstants.GetFlag(55368);
            stepMap.Text = stepMap.Text.Replace(StringResources.GetString(118984), StringResources.GetString(250884));
            stepImport.Value = IntConstants.GetFlag(55372);
            stepImport.Text = stepImport.Text.Replace(StringResources.GetString(118984), StringResources.GetString(250884));
        }

        /// <summary>
        /// Resets through SetWizardStep, then reverses the marker swap on stepOne only. Exceptions
        /// are swallowed, so the indicators stay as far as they got.
        /// </summary>
        private void ApplyInitialStep()
        {
            try
            {
                SetWizardStep(IntConstants.GetFlag(55376));
                stepOne.Value = IntConstants.GetFlag(55380);
                stepOne.Text = stepOne.Text.Replace(StringResources.GetString(250884), StringResources.GetString(118984));
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Reads only the twelve boxes listed below; each non-empty one adds its own flag increment
        /// to the starting flag.
        /// </summary>
        private void UpdateStepState()
        {
            int mappedCount = IntConstants.GetFlag(55384);
            stepMap.Text = stepMap.Text.Replace(StringResources.GetString(118984), StringResources.GetString(250884));
            // Example: with only SecondValueBox and NinthValueBox filled, mappedCount is the
            // starting flag plus the increments read at those two lines.
            if (!string.IsNullOrEmpty(SeventhValueBox.Text)) { mappedCount += IntConstants.GetFlag(55388); }
            if (!string.IsNullOrEmpty(FifthValueBox.Text)) { mappedCount += IntConstants.GetFlag(55392); }
            if (!string.IsNullOrEmpty(FourthValueBox.Text)) { mappedCount += IntConstants.GetFlag(55396); }
            if (!string.IsNullOrEmpty(ThirdValueBox.Text)) { mappedCount += IntConstants.GetFlag(55400); }
            if (!string.IsNullOrEmpty(SecondValueBox.Text)) { mappedCount += IntConstants.GetFlag(55404); }
            if (!string.IsNullOrEmpty(SeventeenthValueBox.Text)) { mappedCount += IntConstants.GetFlag(55408); }
            if (!string.IsNullOrEmpty(SixteenthValueBox.Text)) { mappedCount += IntConstants.GetFlag(55412); }
            if (!string.IsNullOrEmpty(FifteenthValueBox.Text)) { mappedCount += IntConstants.GetFlag(55416); }
            if (!string.IsNullOrEmpty(ThirteenthValueBox.Text)) { mappedCount += IntConstants.GetFlag(55420); }
            if (!string.IsNullOrEmpty(TwelfthValueBox.Text)) { mappedCount += IntConstants.GetFlag(55424); }
            if (!string.IsNullOrEmpty(EleventhValueBox.Text)) { mappedCount += IntConstants.GetFlag(55428); }
            if (!string.IsNullOrEmpty(NinthValueBox.Text)) { mappedCount += IntConstants.GetFlag(55432); }
            if (mappedCount > IntConstants.GetFlag(55436))
            {
                stepMap.Value = mappedCount;
                // An exact match replaces the sum with a fixed flag and reverses the marker swap.
                if (mappedCount == IntConstants.GetFlag(55440))
                {
                    stepMap.Value = IntConstants.GetFlag(55444);
                    stepMap.Text = stepMap.Text.Replace(StringResources.GetString(250884), StringResources.GetString(118984));
                }
            }
            else
            {
                stepMap.Value = IntConstants.GetFlag(55448);
                stepMap.Text = stepMap.Text.Replace(StringResources.GetString(118984), StringResources.GetString(250884));
            }
            // The below-threshold test becomes 1 or 0, and the button is enabled only when that
            // equals this flag.
            ImportButton.Enabled = ((mappedCount < IntConstants.GetFlag(55452)) ? 1 : 0) == IntConstants.GetFlag(55456);
        }

        /// <summary>
        /// Text data is required because OnImportDragDrop reads the column name from that format.
        /// </summary>
        private void OnImportDragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text)) { e.Effect = (DragDropEffects)IntConstants.GetFlag(55460); }
            else { e.Effect = (DragDropEffects)IntConstants.GetFlag(55464); }
        }

        private void OnImportDragDrop(object sender, DragEventArgs e)
        {
            TextBoxX field = (TextBoxX)sender;
            string fieldName = field.Tag.ToString();
            string columnName = (string)e.Data.GetData(DataFormats.Text);
            // Renames the dragged spreadsheet column to the target field's Tag, so the import
            // later finds it under the field name; the original name is kept in the Caption. A
            // name matching neither a column name nor a kept original name leaves the column null
            // and the rename throws.
            DataColumn column = importDT.Columns[columnName];
            if (column == null)
            {
                // A column already renamed to a field keeps its original name in Caption. The loop
                // has no break, so the last matching caption wins.
                foreach (DataColumn candidate in importDT.Columns)
                {
                    if (candidate.Caption == columnName) { column = candidate; }
                }
            }
            DataColumn previous = importDT.Columns[fieldName];
            // Restores the previous column's original name first, because renaming another column
            // to fieldName while this one holds it would throw a DuplicateNameException.
            if (previous != null && previous != column) { previous.ColumnName = previous.Caption; }
            column.Caption = columnName;
            column.ColumnName = fieldName;
            importDT.AcceptChanges();
            // Shows the original column name rather than fieldName, so a later drag from this
            // field is resolved through the Caption lookup.
            field.Text = (string)e.Data.GetData(DataFormats.Text);
            UpdateStepState();
        }

        private void OnLabelMouseDown(object sender, MouseEventArgs e)
        {
            // The label text is the drag payload that OnImportDragDrop reads back as a column
            // name.
            LabelX label = (LabelX)sender;
            label.DoDragDrop(label.Text, (DragDropEffects)IntConstants.GetFlag(55468));
        }

        /// <summary>
        /// Carries the field's text, the original column name, so dropping it on another field
        /// moves that column through the Caption fallback.
        /// </summary>
        private void OnFieldMouseDown(object sender, MouseEventArgs e)
        {
            TextBoxX field = (TextBoxX)sender;
            DragDropEffects result = field.DoDragDrop(field.Text, (DragDropEffects)IntConstants.GetFlag(55472));
        }

        private void OnImportDragLeave(object sender, DragEventArgs e)
        {
        }

        private void OnImportDragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text)) { e.Effect = (DragDropEffects)IntConstants.GetFlag(55476); }
            else { e.Effect = (DragDropEffects)IntConstants.GetFlag(55480); }
        }

        /// <summary>
        /// Only the box text is cleared; importDT keeps the renamed column.
        /// </summary>
        private void OnFieldCleared(object sender, EventArgs e)
        {
            ((TextBoxX)sender).Text = string.Empty;
            UpdateStepState();
        }

        /// <summary>
        /// ImportRecords runs to completion before the form closes.
        /// </summary>
        private void OnFormShown(object sender, EventArgs e)
        {
            ImportRecords();
            this.Close();
        }
    }
}
