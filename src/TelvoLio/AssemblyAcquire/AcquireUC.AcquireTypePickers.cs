/*
 * Copies values between form controls in three steps. It fills a label preview from a data row,
 * and it has two event handlers that read the sending firearms combo's text. Both handlers
 * recognise the same three acquisition-type strings, which select nested sets of pickers: seven
 * for "2-2 Out of State", six (no modelCombo) for "NFA Trust" and four for "4473 4-16a(3)". One
 * handler pushes the sender's SelectedValue into that set and marks each picker not-null, and the
 * other blanks the same set's text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DYMO.Label.Framework;

namespace TelvoLio.AssemblyAcquire
{
    public partial class AcquireUC : UserControl
    {
        /// <summary>
        /// Writes row values into the preview's named text objects, matching on each name exactly,
        /// trailing spaces included. If labelPreview is null, nothing is written.
        /// </summary>
        private void FillLabelFromRow(DataRow label)
        {
            if (labelPreview != null)
            {
                // Names that match no case below are left with their current text. Several names
                // share a column: "SNAP POINT #2: " and "SHIP TO @SITE: " both get "Location
                // Name", for example.
                foreach (string lineName in labelPreview.DataSourceNames)
                {
                    // Skips null or empty names so they never reach the switch.
                    if (string.IsNullOrEmpty(lineName)) continue;

                    switch (lineName)
                    {
                        case "SNAP POINT #2: ":
                            // The DataRow indexer throws if the named column is absent from the
                            // row's table. A DBNull value becomes an empty string through
                            // ToString.
                            labelPreview.SetObjectText(lineName, label["Location Name"].ToString());
                            break;
                        case "SHIP TO COMPANY INFORMATION ":
                            labelPreview.SetObjectText(lineName, label["Company Name"].ToString());
                            break;
                        case "SNAP POINT #1: ":
                            labelPreview.SetObjectText(lineName, label["Snap Point 1 Name"].ToString());
                            break;
                        case "SHIP TO @SITE: ":
                            labelPreview.SetObjectText(lineName, label["Location Name"].ToString());
                            break;
                        case "NEED PER 27 CFR 478.151b ":
                            labelPreview.SetObjectText(lineName, label["Company Name"].ToString());
                            break;
                        case "FIRST NAME LAST NAME":
                            labelPreview.SetObjectText(lineName, label["Snap Point 1 Name"].ToString());
                            break;
                        case "STREET ADDRESS":
                            labelPreview.SetObjectText(lineName, label["Address"].ToString());
                            break;
                        case "CITY, STATE ZIP":
                            labelPreview.SetObjectText(lineName, label["Address"].ToString());
                            break;
                        case "TRACKING_QR_CODE":
                            labelPreview.SetObjectText(lineName, label["State"].ToString());
                            break;
                        case "CITY, ST ZIP":
                            labelPreview.SetObjectText(lineName, label["State"].ToString());
                            break;
                        case "FFL_CODE_LINE":
                            labelPreview.SetObjectText(lineName, label["City"].ToString());
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Handler whose sender must be a ComboBoxFirearms. Any other sender makes the cast yield
        /// null, and reading Text then throws.
        /// </summary>
        private void ApplyAcquireTypeToPickers(object sender, EventArgs e)
        {
            ComboBoxFirearms acquireType = sender as ComboBoxFirearms;
            // The visible text, not the selected value, picks the branch. Matching is exact and
            // case-sensitive, and unknown text changes nothing.
            string listAcquireValue = acquireType.Text;

            switch (listAcquireValue)
            {
                // The widest set. For this case only, isReadOnly is true while the pickers are
                // updated and false again afterwards.
                case "2-2 Out of State":
                    isReadOnly = true;
                    // Every picker in a branch gets the same value, the acquisition combo's
                    // SelectedValue, and then SetNotNull.
                    modelCombo.SetSelectedValue(acquireType.SelectedValue);
                    modelCombo.SetNotNull();
                    fifthFirearmCombo.SetSelectedValue(acquireType.SelectedValue);
                    fifthFirearmCombo.SetNotNull();
                    eighthFirearmBox.SetSelectedValue(acquireType.SelectedValue);
                    eighthFirearmBox.SetNotNull();
                    finishCombo.SetSelectedValue(acquireType.SelectedValue);
                    finishCombo.SetNotNull();
                    barrelCombo.SetSelectedValue(acquireType.SelectedValue);
                    barrelCombo.SetNotNull();
                    calibreCombo.SetSelectedValue(acquireType.SelectedValue);
                    calibreCombo.SetNotNull();
                    fifthFirearmBox.SetSelectedValue(acquireType.SelectedValue);
                    fifthFirearmBox.SetNotNull();
                    isReadOnly = false;
                    break;
                // Same pickers as the case above except modelCombo, and isReadOnly is left
                // untouched.
                case "NFA Trust":
                    fifthFirearmCombo.SetSelectedValue(acquireType.SelectedValue);
                    fifthFirearmCombo.SetNotNull();
                    eighthFirearmBox.SetSelectedValue(acquireType.SelectedValue);
                    eighthFirearmBox.SetNotNull();
                    finishCombo.SetSelectedValue(acquireType.SelectedValue);
                    finishCombo.SetNotNull();
                    barrelCombo.SetSelectedValue(acquireType.SelectedValue);
                    barrelCombo.SetNotNull();
                    calibreCombo.SetSelectedValue(acquireType.SelectedValue);
                    calibreCombo.SetNotNull();
                    fifthFirearmBox.SetSelectedValue(acquireType.SelectedValue);
                    fifthFirearmBox.SetNotNull();
                    break;
                // Narrowest set: eighthFirearmBox, barrelCombo, calibreCombo and fifthFirearmBox
                // only.
                case "4473 4-16a(3)":
                    eighthFirearmBox.SetSelectedValue(acquireType.SelectedValue);
                    eighthFirearmBox.SetNotNull();
                    barrelCombo.SetSelectedValue(acquireType.SelectedValue);
                    barrelCombo.SetNotNull();
                    calibreCombo.SetSelectedValue(acquireType.SelectedValue);
                    calibreCombo.SetNotNull();
                    fifthFirearmBox.SetSelectedValue(acquireType.SelectedValue);
                    fifthFirearmBox.SetNotNull();
                    break;
            }
        }

        /// <summary>
        /// Counterpart to ApplyAcquireTypeToPickers with the same three strings and the same picker
        /// sets. It sets each Text to empty but does not undo SetNotNull. It has the same sender
        /// requirement: a non-ComboBoxFirearms sender throws on Text.
        /// </summary>
        private void ClearFirearmCombos(object sender, EventArgs e)
        {
            string listAcquireValue = (sender as ComboBoxFirearms).Text;

            // Unrecognised text leaves every picker unchanged. For "NFA Trust", modelCombo keeps
            // its text even if an earlier "2-2 Out of State" selection filled it.
            switch (listAcquireValue)
            {
                case "2-2 Out of State":
                    modelCombo.Text = string.Empty;
                    fifthFirearmCombo.Text = string.Empty;
                    eighthFirearmBox.Text = string.Empty;
                    finishCombo.Text = string.Empty;
                    barrelCombo.Text = string.Empty;
                    calibreCombo.Text = string.Empty;
                    fifthFirearmBox.Text = string.Empty;
                    break;
                case "NFA Trust":
                    fifthFirearmCombo.Text = string.Empty;
                    eighthFirearmBox.Text = string.Empty;
                    finishCombo.Text = string.Empty;
                    barrelCombo.Text = string.Empty;
                    calibreCombo.Text = string.Empty;
                    fifthFirearmBox.Text = string.Empty;
                    break;
                case "4473 4-16a(3)":
                    eighthFirearmBox.Text = string.Empty;
                    barrelCombo.Text = string.Empty;
                    calibreCombo.Text = string.Empty;
                    fifthFirearmBox.Text = string.Empty;
                    break;
            }
        }
    }
}
