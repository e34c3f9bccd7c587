/*
 * Manages the responsible persons listed in the form's grid. Ticking the checkbox opens a dialog
 * for a person count and a trust name. It then appends one entry copied from the report, plus
 * blank placeholder entries, to the shared responsiblePersons list and binds that list to the
 * grid. SavePersons later uppercases each entry, gives it the report's ProviderID and saves the
 * entries one at a time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    public partial class NFAForm4Data2020 : Office2007Form
    {
        private void EnableCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            // The search box is enabled after the prompt whether the dialog was confirmed or
            // cancelled.
            if (active2CheckBox.Checked)
            {
                PromptAndAddPersons();
                searchTextBox.Enabled = true;
            }
            else
            {
                searchTextBox.Enabled = false;
            }
        }

        private void PromptAndAddPersons()
        {
            ResponsiblePersonCount values = new ResponsiblePersonCount();
            try
            {
                // Cancelling the dialog adds no person and leaves the trust name as it was.
                DialogResult dialogResult = values.ShowDialog();
                if (dialogResult != DialogResult.OK)
                {
                    return;
                }
                // Entries are appended, so each confirmed dialog adds to whatever the list already
                // holds.
                List<Responsible_Person_Model> list = responsiblePersons;
                Responsible_Person_Model item = new Responsible_Person_Model();
                item.Name = report.Name;
                item.FamilyName = report.FamilyName;
                item.GivenName = report.GivenName;
                item.Position = report.Position;
                list.Add(item);
                // With a count of 3, the list gains the report's person plus "Responsible Name 2"
                // and "Responsible Name 3". A count of 1 or less adds only the report's person.
                for (int i = 2; i <= values.integerInputRPCount; i++)
                {
                    List<Responsible_Person_Model> list2 = responsiblePersons;
                    Responsible_Person_Model item2 = new Responsible_Person_Model();
                    item2.Name = $"Responsible Name {i}";
                    item2.FamilyName = string.Empty;
                    item2.GivenName = string.Empty;
                    item2.Position = string.Empty;
                    list2.Add(item2);
                }

                codeTextBox.Text = values.textBoxXTrustName.Text.Trim();
            }
            finally
            {
                // The dialog is disposed on OK, on cancel and when an exception is thrown.
                if (values != null)
                {
                    values.Dispose();
                }
            }

            // This runs after both OK and cancel, but not when the dialog code throws.
            personsGrid.DataSource = responsiblePersons;
        }

        private void SavePersons()
        {
            DataAccess dataAccess = new DataAccess();
            try
            {
                using (List<Responsible_Person_Model>.Enumerator enumerator = responsiblePersons.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        Responsible_Person_Model current = enumerator.Current;
                        // The uppercased values are written back into the list objects, so the
                        // grid's data changes as well. Each text field must be non-null, because
                        // ToUpper is called on all four.
                        current.ProviderID = report.ProviderID;
                        current.Name = current.Name.ToUpper();
                        current.FamilyName = current.FamilyName.ToUpper();
                        current.GivenName = current.GivenName.ToUpper();
                        current.Position = current.Position.ToUpper();
                        dataAccess.SaveResponsiblePerson(current);
                    }
                }
            }
            finally
            {
                if (dataAccess != null)
                {
                    ((IDisposable)dataAccess).Dispose();
                }
            }
        }

        private void PersonsGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Uppercasing here affects only the displayed text, not the bound data. Null cells
            // keep the grid's default formatting.
            if (e.Value != null)
            {
                e.Value = e.Value.ToString().ToUpper();
                e.FormattingApplied = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
