/*
 * Saves a list of item rows against the current record, resets the seller form's pages and
 * controls, and checks profile rows before saving them. SaveItems logs the record, refills fields
 * from each item row, stores the row count, then saves through documentWriter and runs
 * FieldValidator unless an early check returns first. InitializeControls resets pages, grids, the
 * wizard page, recordId and Step, with isDirty set at its start and end. ValidateItems blanks
 * birthDateBox. It then either imports the profile rows that exist in the database into a saved
 * copy, or splits ProfileTable and processes each part. The methods share database, recordId,
 * documentWriter and searchTextBox.
 */
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : DevComponents.DotNetBar.OfficeForm
    {
        private void SaveItems(DataTable items)
        {
            // The log call runs before ClearInputs, so it records the name fields as they were
            // before clearing.
            WriteLogFile(recordId.ToString(), firstNameBox.Text, _1_Last_name.Text);
            ClearInputs();
            // The loop's start and step come from constants. For each row it visits, the row's
            // column value is looked up through ColumnReader and the result refills the form
            // fields.
            for (int i = Helpers.IntConstants.Get(29376); i < items.Rows.Count; i += Helpers.IntConstants.Get(29380))
            {
                PopulateFieldsFromRow(Helpers.ColumnReader.Read(database, items.Rows[i][Helpers.StringResources.GetString(9425)].ToString()));
            }
            // The item count is stored as text in the database and shown in ageBox. An empty table
            // stores 0.
            Helpers.CountUpdater.Update(database, recordId, Helpers.TextConcatenator.Join(Helpers.StringConverter.ToText(items.Rows.Count)));
            ageBox.Text = Helpers.TextConcatenator.Join(Helpers.StringConverter.ToText(items.Rows.Count));
            if (IsDataLoaded())
            {
                // The mode switches from its default when birthDateBox or buyerNameBox equals the
                // resource string. ValidateItems writes that same string into birthDateBox, so
                // after it runs the alternate mode is chosen.
                int mode = Helpers.IntConstants.Get(29384);
                if (birthDateBox.Text == Helpers.StringResources.GetString(11538) || buyerNameBox.Text == Helpers.StringResources.GetString(11538))
                {
                    mode = Helpers.IntConstants.Get(29388);
                }
                // When both checks pass, validation runs and the method returns without saving the
                // table or rebuilding firearms.
                if (Helpers.ModeCheck.IsActive())
                {
                    if (Helpers.DialogResultChecker.Check())
                    {
                        Helpers.FieldValidator.Validate(database, recordId, searchTextBox.Text, mode);
                        return;
                    }
                }
                documentWriter.SaveTable(recordId, items, Helpers.IntConstants.Get(29392) != 0);
                // The record is cleared before firearms are added, so afterwards it holds only the
                // firearms built here, one per item row.
                if (cleanupRequired)
                {
                    documentWriter.ClearRecord(recordId);
                    foreach (DataRow row in items.Rows)
                    {
                        CTFirearm firearm = Helpers.FirearmBuilder.Build(Helpers.ComboValueSelector.Select(row[Helpers.StringResources.GetString(45444)]), Helpers.IntConstants.Get(29396) != 0);
                        documentWriter.AddFirearm(firearm);
                    }
                }
                // Validation runs last, after the table save and any firearm rebuild.
                Helpers.FieldValidator.Validate(database, recordId, searchTextBox.Text, mode);
            }
        }

        /// <summary>
        /// isDirty is assigned before and after the reset steps.
        /// </summary>
        private void InitializeControls()
        {
            isDirty = Helpers.IntConstants.Get(29400) != 0;
            // The index taken from sellerComboBox selects a row of firearmTable. It must be within
            // that table's row range or the row lookup throws.
            int index = Helpers.ColumnNameLookup.Get(sellerComboBox);
            Helpers.PageCleaner.Clean(sellerPage);
            sellerComboBox.Text = firearmTable.Rows[index][Helpers.StringResources.GetString(33903)].ToString();
            descriptionBox.Text = firearmTable.Rows[index][Helpers.StringResources.GetString(65724)].ToString();
            Helpers.PageCleaner.Clean(reviewPage);
            Helpers.PageCleaner.Clean(summaryPage2);
            Helpers.ControlFlagSetter.Set(TitleLabel, Helpers.IntConstants.Get(29404) != 0);
            Helpers.ControlFlagSetter.Set(cboRecords, Helpers.IntConstants.Get(29408) != 0);
            Helpers.EnabledStateBinder.Bind(actionMenu, Helpers.IntConstants.Get(29412) != 0);
            LoadGrids();
            Helpers.WizardPageSelector.Select(formWizard, Helpers.IntConstants.Get(29416));
            // recordId is reset before RefreshView, so the refresh sees the new id.
            recordId = Helpers.IntConstants.Get(29420);
            RefreshView();
            Step = Helpers.IntConstants.Get(29424);
            Helpers.TableClearer.Clear(itemTable2);
            isDirty = Helpers.IntConstants.Get(29428) != 0;
        }

        private bool ValidateItems()
        {
            // valid is reassigned only on the import path. Every other path returns this initial
            // value.
            bool valid = Helpers.IntConstants.Get(29432) != 0;
            birthDateBox.Text = Helpers.StringResources.GetString(11538);
            if (IsDataLoaded())
            {
                // The confirmation dialog appears only when itemTable2 has fewer rows than the
                // constant. Otherwise the table is split and processed directly.
                if (itemTable2.Rows.Count < Helpers.IntConstants.Get(29436))
                {
                    if ((int)Helpers.MessageDialog.Show(
                            Helpers.StringResources.GetString(40585),
                            Helpers.StringResources.GetString(40700),
                            (MessageBoxButtons)Helpers.IntConstants.Get(29440),
                            (MessageBoxIcon)Helpers.IntConstants.Get(29444),
                            (MessageBoxDefaultButton)Helpers.IntConstants.Get(29448)) == Helpers.IntConstants.Get(29452))
                    {
                        if (Helpers.ModeCheck.IsActive())
                        {
                            if (Helpers.DialogResultChecker.Check())
                            {
                                Helpers.FieldValidator.Validate(database, recordId, searchTextBox.Text, Helpers.IntConstants.Get(29456));
                                return valid;
                            }
                        }
                        // The copy is filled while ProfileTable is walked backward from its last
                        // rows. Only rows whose column value exists in the database are imported.
                        DataTable profiles = Helpers.TableCopier.Copy(ProfileTable);
                        for (int i = ProfileTable.Rows.Count - Helpers.IntConstants.Get(29460); i >= Helpers.IntConstants.Get(29468); i -= Helpers.IntConstants.Get(29464))
                        {
                            DataRow row = ProfileTable.Rows[i];
                            if (Helpers.RecordChecker.Exists(database, row[Helpers.StringResources.GetString(9425)].ToString()))
                            {
                                Helpers.RowImporter.Import(profiles, row);
                                Helpers.TableDisposer.Refresh(profiles);
                            }
                        }
                        Helpers.TableDisposer.Refresh(profiles);
                        // The command runs before the count update and the save, all keyed by
                        // recordId.
                        Helpers.CommandRunner.Run(database, Helpers.StringResources.GetString(68180), recordId, Helpers.IntConstants.Get(29472), Helpers.StringResources.GetString(11538), "", "");
                        Helpers.CountUpdater.Update(database, recordId, Helpers.TextConcatenator.Join(Helpers.StringConverter.ToText(profiles.Rows.Count)));
                        documentWriter.SaveTable(recordId, profiles, Helpers.IntConstants.Get(29476) != 0);
                        valid = Helpers.IntConstants.Get(29480) != 0;
                        Helpers.FieldValidator.Validate(database, recordId, searchTextBox.Text, Helpers.IntConstants.Get(29484));
                    }
                    else
                    {
                        // Declining the dialog leads to the same per-table processing as the
                        // larger-table branch. index advances by a constant for each table.
                        DataSet tables = SplitIntoTables(ProfileTable);
                        int index = Helpers.IntConstants.Get(29488);
                        foreach (DataTable table in tables.Tables)
                        {
                            ProcessSellerRecord(table, index);
                            index += Helpers.IntConstants.Get(29492);
                        }
                    }
                }
                else
                {
                    DataSet tables = SplitIntoTables(ProfileTable);
                    int index = Helpers.IntConstants.Get(29496);
                    foreach (DataTable table in tables.Tables)
                    {
                        ProcessSellerRecord(table, index);
                        index += Helpers.IntConstants.Get(29500);
                    }
                }
            }
            // On paths that don't reassign valid, such as when no data is loaded, the initial
            // constant value is returned.
            return valid;
        }
    }
}
