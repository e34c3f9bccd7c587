/*
 * Copies values from a data row into named objects on a label document, and keeps a chain of
 * firearm combo boxes in step. FillLabelFromRow walks the label's object names and fills each
 * recognized name, including short aliases, from a fixed row column. The two handlers switch on
 * the sending combo's Name. A selection copies its SelectedIndex to dependent combos, and a clear
 * blanks their Text. Each later case touches a subset of the combos the case before it touches.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Utility;

namespace TelvoLio.Acquire
{
    public partial class AcquireManUC : UserControl
    {
        private void FillLabelFromRow(DataRow dr)
        {
            // Without a loaded label there are no object names to fill, so the method returns and
            // leaves the label untouched.
            if(labelDocument==null)
            {
                return;
            }
            
            foreach(string s_field in labelDocument.ObjectNames)
            {
                // Null or empty object names are skipped before reaching the switch.
                if(!String.IsNullOrEmpty(s_field) && s_field!=null)
                {
                    // Matching is exact and case-sensitive, and unlisted names keep their current
                    // text. For any matched name the row must have the listed column, or the
                    // DataRow indexer throws; a DBNull value becomes an empty string through
                    // ToString.
                    switch(s_field)
                    {
                        case("qtyreqtext"):
                            labelDocument.SetObjectText(s_field, (dr["qtyreqtext"].ToString()));
                            break;
                        case("Operationses"):
                            labelDocument.SetObjectText(s_field, (dr["Operationses"].ToString()));
                            break;
                        case("seriesvalue"):
                            labelDocument.SetObjectText(s_field, (dr["seriesvalue"].ToString()));
                            break;
                        // sqtyreq, Operations and series are aliases that show the same columns as
                        // the three cases above.
                        case("sqtyreq"):
                            labelDocument.SetObjectText(s_field, (dr["qtyreqtext"].ToString()));
                            break;
                        case("Operations"):
                            labelDocument.SetObjectText(s_field, (dr["Operationses"].ToString()));
                            break;
                        case("series"):
                            labelDocument.SetObjectText(s_field, (dr["seriesvalue"].ToString()));
                            break;
                        // Both Ops and op show the OpsProdOp column.
                        case("Ops"):
                            labelDocument.SetObjectText(s_field, (dr["OpsProdOp"].ToString()));
                            break;
                        case("op"):
                            labelDocument.SetObjectText(s_field, (dr["OpsProdOp"].ToString()));
                            break;
                        // R:A is an alias for R:ACTSerial, while Ser: reads the separate Serial
                        // column.
                        case("R:A"):
                            labelDocument.SetObjectText(s_field, (dr["R:ACTSerial"].ToString()));
                            break;
                        case("R:ACTSerial"):
                            labelDocument.SetObjectText(s_field, (dr["R:ACTSerial"].ToString()));
                            break;
                        case("Ser:"):
                            labelDocument.SetObjectText(s_field, (dr["Serial"].ToString()));
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        private void OnFirearmComboSelected(object sender, EventArgs e)
        {
            // The handler expects a ComboBoxFirearms sender; any other sender leaves c null and
            // the Name read throws.
            ComboBoxFirearms c = sender as ComboBoxFirearms;
            string controlName = c.Name;
            switch (controlName)
            {
                case("comboBoxFirearms1"):
                    // isFiltered stays true while the dependent combos change, so any
                    // SelectedIndexChanged handlers that run during the cascade can see it in
                    // progress.
                    isFiltered = true;
                    // The same position is copied to every dependent combo, so their item lists
                    // must line up with the sender's. For example, picking item 3 selects item 3
                    // in each combo. An index past a target's item count throws.
                    calibreCombo.SelectedIndex = c.SelectedIndex;
                    categoryCombo.SelectedIndex = c.SelectedIndex;
                    comboEighthFirearm.SelectedIndex = c.SelectedIndex;
                    caliberComboBox.SelectedIndex = c.SelectedIndex;
                    actionComboBox3.SelectedIndex = c.SelectedIndex;
                    actionCombo.SelectedIndex = c.SelectedIndex;
                    caliberCombo.SelectedIndex = c.SelectedIndex;
                    if(isEditMode)
                    {
                        // comboSeventhFirearm follows the selection only in edit mode.
                        comboSeventhFirearm.SelectedIndex = c.SelectedIndex;
                    } 
                    isFiltered = false;
                    break;
                // This case leaves out calibreCombo and does not raise isFiltered.
                case("comboBoxFirearms22"):
                    categoryCombo.SelectedIndex = c.SelectedIndex;
                    comboEighthFirearm.SelectedIndex = c.SelectedIndex;
                    caliberComboBox.SelectedIndex = c.SelectedIndex;
                    actionComboBox3.SelectedIndex = c.SelectedIndex;
                    actionCombo.SelectedIndex = c.SelectedIndex;
                    caliberCombo.SelectedIndex = c.SelectedIndex;
                    break;
                // Only the last three combos of the chain follow this one.
                case ("comboBoxFirearms3"):
                    actionComboBox3.SelectedIndex = c.SelectedIndex;
                    actionCombo.SelectedIndex = c.SelectedIndex;
                    caliberCombo.SelectedIndex = c.SelectedIndex;
                    break;
                default:
                    break;
            }
        }

        private void OnFirearmComboCleared(object sender, EventArgs e)
        {
            // Clearing blanks Text rather than resetting SelectedIndex. It reaches the same combos
            // as the selection handler, so a clear undoes a cascade combo for combo.
            string controlName = (sender as ComboBoxFirearms).Name;
            switch(controlName)
            {
                case("comboBoxFirearms1"):
                    calibreCombo.Text = string.Empty;
                    categoryCombo.Text = string.Empty;
                    comboEighthFirearm.Text = string.Empty;
                    caliberComboBox.Text = string.Empty;
                    actionComboBox3.Text = string.Empty;
                    actionCombo.Text = string.Empty;
                    caliberCombo.Text = string.Empty;
                    // As with selection, comboSeventhFirearm is cleared only in edit mode.
                    if(isEditMode)
                    {
                        comboSeventhFirearm.Text = string.Empty;
                    }
                    break;
                case("comboBoxFirearms22"):
                    categoryCombo.Text = string.Empty;
                    comboEighthFirearm.Text = string.Empty;
                    caliberComboBox.Text = string.Empty;
                    actionComboBox3.Text = string.Empty;
                    actionCombo.Text = string.Empty;
                    caliberCombo.Text = string.Empty;
                    break;
                case("comboBoxFirearms3"):
                    actionComboBox3.Text = string.Empty;
                    actionCombo.Text = string.Empty;
                    caliberCombo.Text = string.Empty;
                    break;
                default:
                    break;
            }            
        }
    }
}
