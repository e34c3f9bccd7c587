/*
 * Loads the firearm behind a click in the firearms grid into the edit form, but only for one
 * hit-test type. The handler takes the id from the grid's current row and loads that firearm into
 * firearmTable. It keeps an accepted copy in savedTable and copies cells into text boxes through
 * ReadCell. One cell picks the standard or the alternate panel, and the kind cell picks which of
 * three detail or secondary layouts is filled. Some of these branches load an extra table through
 * connection.LoadRecord. isLoading is assigned before anything else and again as the last step,
 * and the button states are set after the try block whether or not the load succeeded.
 */
using Singletons;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    public partial class EditFirearmForm : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Gets the row index from a flag and the column name from a string resource, then returns
        /// the cell as text, so DBNull gives an empty string. A missing column or a row index past
        /// the end throws, and in the click handler that exception ends the rest of the load.
        /// </summary>
        private static string ReadCell(DataTable table, int indexFlag, int columnId)
        {
            return table.Rows[IntConstants.GetFlag(indexFlag)][StringResources.GetString(columnId)].ToString();
        }

        private void HandleFirearmMouseClick(object sender, MouseEventArgs e)
        {
            // Assigned before any field changes and assigned again at the very end, so it brackets
            // every change this handler makes.
            isLoading = IntConstants.GetFlag(71876) != 0;

            try
            {
                // The load runs only for one hit-test type. Any other click skips straight to the
                // button updates below the try block, which then work from the fields as they
                // already are.
                if ((int)firearmsGrid.HitTest(e.X, e.Y).Type == IntConstants.GetFlag(71880))
                {
                    // The row comes from the currency manager's current position for the grid's
                    // data source, not from the hit-test coordinates.
                    DataRow row = ((DataRowView)firearmsGrid.BindingContext[firearmsGrid.DataSource, firearmsGrid.DataMember].Current).Row;

                    // Runs before the new values are written, so fields that a branch below leaves
                    // alone keep whatever this reset left in them.
                    ResetFormValues();

                    selectedId = Convert.ToInt32(row[StringResources.GetString(11045)]);
                    firearmTable = connection.LoadFirearm(selectedId);
                    // Copy gives a separate table, and AcceptChanges marks its rows Unchanged.
                    // Later edits to firearmTable therefore leave this snapshot as it was.
                    savedTable = firearmTable.Copy();
                    savedTable.TableName = StringResources.GetString(26155);
                    savedTable.AcceptChanges();

                    generalField1.Text = ReadCell(firearmTable, 71884, 11086);
                    generalField2.Text = ReadCell(firearmTable, 71888, 32678);
                    generalField3.Text = ReadCell(firearmTable, 71892, 11050);
                    generalField4.Text = ReadCell(firearmTable, 71896, 49592);
                    generalField5.Text = ReadCell(firearmTable, 71900, 11075);
                    generalField6.Text = ReadCell(firearmTable, 71904, 11111);
                    generalField7.Text = ReadCell(firearmTable, 71908, 11134);
                    generalField8.Text = ReadCell(firearmTable, 71912, 11159);

                    // The same column is shown in standardField8 on the other branch, so its value
                    // both picks the panel and appears as a field.
                    if (ReadCell(firearmTable, 71916, 49655) == StringResources.GetString(205567))
                    {
                        alternatePanel.Visible = IntConstants.GetFlag(71920) != 0;
                        standardPanel.Visible = IntConstants.GetFlag(71924) != 0;
                        useAlternateFields = IntConstants.GetFlag(71928) != 0;
                        alternateTable = connection.LoadRecord(StringResources.GetString(294428), selectedId, IntConstants.GetFlag(71932), "", "", "", IntConstants.GetFlag(71936) != 0);

                        // The alternate fields are filled only when the loaded table has more rows
                        // than the flag value. Otherwise they keep their reset values.
                        if (alternateTable.Rows.Count > IntConstants.GetFlag(71940))
                        {
                            alternateField1.Text = ReadCell(alternateTable, 71944, 294558);
                            alternateField2.Text = ReadCell(alternateTable, 71948, 86095);
                            alternateField3.Text = ReadCell(alternateTable, 71952, 11692);
                            alternateField4.Text = ReadCell(alternateTable, 71956, 11701);
                            alternateField5.Text = ReadCell(alternateTable, 71960, 294579);
                            alternateField6.Text = ReadCell(alternateTable, 71964, 294600);
                            alternateField7.Text = ReadCell(alternateTable, 71968, 294615);
                            // Reads from firearmTable, not alternateTable, and uses the same
                            // column as standardCheckBox. A DBNull cell makes Convert.ToBoolean
                            // throw InvalidCastException, which stops the load at this point.
                            alternateCheckBox.Checked = Convert.ToBoolean(firearmTable.Rows[IntConstants.GetFlag(71972)][StringResources.GetString(11358)]);
                        }
                    }
                    else
                    {
                        standardPanel.Visible = IntConstants.GetFlag(71976) != 0;
                        alternatePanel.Visible = IntConstants.GetFlag(71980) != 0;

                        standardField1.Text = ReadCell(firearmTable, 71984, 11949);
                        standardField2.Text = ReadCell(firearmTable, 71988, 12001);
                        standardField3.Text = ReadCell(firearmTable, 71992, 11972);
                        standardField4.Text = ReadCell(firearmTable, 71996, 12030);
                        standardField5.Text = ReadCell(firearmTable, 72000, 12053);
                        standardField6.Text = ReadCell(firearmTable, 72004, 12078);
                        standardField7.Text = ReadCell(firearmTable, 72008, 49634);
                        standardField8.Text = ReadCell(firearmTable, 72012, 49655);
                        standardCheckBox.Checked = Convert.ToBoolean(firearmTable.Rows[IntConstants.GetFlag(72016)][StringResources.GetString(11358)]);
                    }

                    // The empty test becomes 1 for an empty kind cell and 0 otherwise, and that is
                    // compared as unsigned against the flag. The control is enabled only when that
                    // 0 or 1 is greater than the flag.
                    classificationControl.Enabled = (string.IsNullOrEmpty(ReadCell(firearmTable, 72020, 26601)) ? 1u : 0u) > (uint)IntConstants.GetFlag(72024);

                    // This is the same column tested on the line above and shown in detailField8.
                    // Its value picks one of three layouts, and a value matching none of them
                    // fills neither panel.
                    string kind = ReadCell(firearmTable, 72028, 26601);

                    if (kind == StringResources.GetString(25577)
                        || kind == StringResources.GetString(294646)
                        || kind == StringResources.GetString(294655)
                        || kind == StringResources.GetString(29316)
                        || kind == StringResources.GetString(18708))
                    {
                        detailPanel.Visible = IntConstants.GetFlag(72076) != 0;
                        secondaryPanel.Visible = IntConstants.GetFlag(72080) != 0;

                        detailField1.Text = ReadCell(firearmTable, 72084, 26368);
                        detailField2.Text = ReadCell(firearmTable, 72088, 26399);
                        detailField3.Text = ReadCell(firearmTable, 72092, 26436);
                        detailField4.Text = ReadCell(firearmTable, 72096, 26473);
                        detailField5.Text = ReadCell(firearmTable, 72100, 26504);
                        detailField6.Text = ReadCell(firearmTable, 72104, 26537);
                        detailField7.Text = ReadCell(firearmTable, 72108, 155843);
                        detailField8.Text = ReadCell(firearmTable, 72112, 26601);
                        detailField9.Text = ReadCell(firearmTable, 72116, 26566);

                        // Only the wide layout resizes detailField9 and shows extraField.
                        if (DisplayOptions.UseWideLayout())
                        {
                            detailField9.Size = new Size(IntConstants.GetFlag(72120), IntConstants.GetFlag(72124));
                            extraLabel.Visible = IntConstants.GetFlag(72128) != 0;
                            extraField.Visible = IntConstants.GetFlag(72132) != 0;
                            extraField.ReadOnly = IntConstants.GetFlag(72136) != 0;
                            extraField.Text = ReadCell(firearmTable, 72140, 25650);
                        }

                        detailField9.Visible = IntConstants.GetFlag(72144) != 0;
                        detailLabel9.Visible = IntConstants.GetFlag(72148) != 0;
                        detailField9.ReadOnly = IntConstants.GetFlag(72152) != 0;
                        // Called after every detail field is filled, so it sees the newly loaded
                        // values.
                        RefreshDetailPanel();
                    }
                    else if (kind == StringResources.GetString(28071)
                        || kind == StringResources.GetString(294681))
                    {
                        detailPanel.Visible = IntConstants.GetFlag(72156) != 0;
                        secondaryPanel.Visible = IntConstants.GetFlag(72160) != 0;

                        detailField1.Text = ReadCell(firearmTable, 72164, 26368);
                        detailField2.Text = ReadCell(firearmTable, 72168, 26399);
                        detailField3.Text = ReadCell(firearmTable, 72172, 26436);
                        detailField4.Text = ReadCell(firearmTable, 72176, 26473);
                        detailField5.Text = ReadCell(firearmTable, 72180, 26504);
                        detailField6.Text = ReadCell(firearmTable, 72184, 26537);
                        detailField7.Text = ReadCell(firearmTable, 72188, 155843);
                        detailField8.Text = ReadCell(firearmTable, 72192, 26601);
                        detailField9.Text = ReadCell(firearmTable, 72196, 26566);

                        // Unlike the first group, this group sets visibility and read-only on
                        // field 7 instead of field 9.
                        detailField7.Visible = IntConstants.GetFlag(72200) != 0;
                        detailLabel7.Visible = IntConstants.GetFlag(72204) != 0;
                        detailField7.ReadOnly = IntConstants.GetFlag(72208) != 0;
                        RefreshDetailPanel();
                    }
                    else if (kind == StringResources.GetString(294668))
                    {
                        detailPanel.Visible = IntConstants.GetFlag(72212) != 0;
                        secondaryPanel.Visible = IntConstants.GetFlag(72216) != 0;
                        useSecondaryFields = IntConstants.GetFlag(72220) != 0;
                        // Unlike the alternate branch, there is no row-count check here. An empty
                        // result makes the first ReadCell on secondaryTable throw.
                        secondaryTable = connection.LoadRecord(StringResources.GetString(294688), selectedId, IntConstants.GetFlag(72224), "", "", "", IntConstants.GetFlag(72228) != 0);

                        // Only this first field comes from firearmTable. The rest come from
                        // secondaryTable.
                        secondaryField1.Text = ReadCell(firearmTable, 72232, 26368);
                        secondaryField2.Text = ReadCell(secondaryTable, 72236, 294805);
                        secondaryField3.Text = ReadCell(secondaryTable, 72240, 294830);
                        secondaryField4.Text = ReadCell(secondaryTable, 72244, 294851);
                        secondaryField5.Text = ReadCell(secondaryTable, 72248, 294874);
                        secondaryField6.Text = ReadCell(secondaryTable, 72252, 294901);
                        secondaryField7.Text = ReadCell(secondaryTable, 72256, 294934);
                        secondaryField8.Text = ReadCell(secondaryTable, 72260, 27382);
                        RefreshSecondaryPanel();
                    }

                    // The calls run in order and the last Focus wins. A non-empty BackColor on
                    // standardField7 takes focus over detailField7, and either one takes it over
                    // generalField1.
                    generalField1.Focus();

                    if (detailField7.BackColor != Color.Empty)
                    {
                        detailField7.Focus();
                    }

                    if (standardField7.BackColor != Color.Empty)
                    {
                        standardField7.Focus();
                    }
                }
            }
            catch
            {
            }

            // This block sits outside the try, so it runs even after a failed load or a skipped
            // click. The first non-empty text, checking detailField1 and then detailField9,
            // chooses which flag sets primaryButton.
            if (!string.IsNullOrEmpty(detailField1.Text))
            {
                primaryButton.Enabled = IntConstants.GetFlag(72264) != 0;
            }
            else if (!string.IsNullOrEmpty(detailField9.Text))
            {
                primaryButton.Enabled = IntConstants.GetFlag(72268) != 0;
            }
            else
            {
                primaryButton.Enabled = IntConstants.GetFlag(72272) != 0;
            }

            // Same 0 or 1 mapping as for the classification control: 1 when generalField1 is empty
            // and 0 otherwise. The button is enabled only when that value equals the flag.
            secondaryButton.Enabled = (string.IsNullOrEmpty(generalField1.Text) ? 1 : 0) == IntConstants.GetFlag(72276);

            // This is reached whether or not the try block threw, so it always closes the bracket
            // opened at the start.
            isLoading = IntConstants.GetFlag(72280) != 0;
        }
    }
}
