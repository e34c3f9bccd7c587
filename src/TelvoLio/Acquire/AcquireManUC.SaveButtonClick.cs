/*
 * Handles three events of the acquisition control: the save button, adding sequential serial
 * numbers, and changes to the filter text. The save handler always stamps the current time and
 * then picks a branch by the button's caption. In one branch it sets the status text and reshapes
 * the firearm combo text; in the other it sets the status from the confirm checkbox.
 * AddSerialNumbers can replace the shared dataTable with rows returned by a dialog.
 * FilterTextChanged either submits straight away while auto-filling or syncs two combos once the
 * phone text reaches a set length.
 */
#pragma warning disable 1591
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Compression;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;

using TelvoLio;
using TelvoLio.Controls;
using TelvoLio.Core;
using Singletons;
namespace TelvoLio.Acquire
{
    public partial class AcquireManUC : UserControl
    {
        private void SaveButtonClick(object sender, EventArgs e)
        {
            // The timestamp is set before any branch, so it is updated even when the handler
            // returns early.
            dateAcquire.Value = DateTime.Now;
            if (saveButton.Text == ResourceStrings.Get(34240))
            {
                if (activeSwitch.Value)
                {
                    // When the switch is on, the status gets a fixed resource string and no text
                    // reshaping happens.
                    textBoxStatus.Text = ResourceStrings.Get(25768);
                }
                else
                {
                    try
                    {
                        // The status comes from the bound DataTable row at SelectedIndex. With no
                        // selection (index -1) or a DataSource that is not a DataTable, the
                        // exception is ignored and the status keeps its old text.
                        DataRow dr = ((DataTable)firearmCombo2.DataSource).Rows[firearmCombo2.SelectedIndex];
                        textBoxStatus.Text = dr[ResourceStrings.Get(2960)].ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (string.Equals(firearmCombo2.Text, ResourceStrings.Get(35020)))
                        {
                            // This early return also skips the caret move and the description copy
                            // below.
                            return;
                        }

                        // Each block tests the length of the current Text and the span at a given
                        // offset against the separator string. On a mismatch it rebuilds the text
                        // as prefix, then separator, then remainder. Later blocks read the Text
                        // after earlier blocks have rewritten it, so one rewrite can lead another
                        // block to match.
                        if (General.bUseNextPPWLetter == true)
                        {
                            if (firearmCombo2.Text.Length == EmbeddedBlob.ReadInt32(10468))
                            {
                                if (firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10472), EmbeddedBlob.ReadInt32(10476)) != ResourceStrings.Get(8183))
                                {
                                    firearmCombo2.Text = firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10480), EmbeddedBlob.ReadInt32(10484)) + ResourceStrings.Get(8183) + firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10488), EmbeddedBlob.ReadInt32(10492));
                                }
                            }

                            if (firearmCombo2.Text.Length == EmbeddedBlob.ReadInt32(10496))
                            {
                                if (firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10500), EmbeddedBlob.ReadInt32(10504)) != ResourceStrings.Get(8183))
                                {
                                    firearmCombo2.Text = firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10508), EmbeddedBlob.ReadInt32(10512)) + ResourceStrings.Get(8183) + firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10516), EmbeddedBlob.ReadInt32(10520));
                                }
                            }

                            if (firearmCombo2.Text.Length == EmbeddedBlob.ReadInt32(10524))
                            {
                                if (firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10528), EmbeddedBlob.ReadInt32(10532)) != ResourceStrings.Get(8183))
                                {
                                    firearmCombo2.Text = firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10536), EmbeddedBlob.ReadInt32(10540)) + ResourceStrings.Get(8183) + firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10544), EmbeddedBlob.ReadInt32(10548));
                                }
                            }

                            if (firearmCombo2.Text.Length == EmbeddedBlob.ReadInt32(10552))
                            {
                                if (firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10556), EmbeddedBlob.ReadInt32(10560)) != ResourceStrings.Get(8183))
                                {
                                    firearmCombo2.Text = firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10564), EmbeddedBlob.ReadInt32(10568)) + ResourceStrings.Get(8183) + firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10572), EmbeddedBlob.ReadInt32(10576));
                                }
                            }

                            if (firearmCombo2.Text.Length == EmbeddedBlob.ReadInt32(10580))
                            {
                                if (firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10584), EmbeddedBlob.ReadInt32(10588)) != ResourceStrings.Get(8183))
                                {
                                    firearmCombo2.Text = firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10592), EmbeddedBlob.ReadInt32(10596)) + ResourceStrings.Get(8183) + firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10600), EmbeddedBlob.ReadInt32(10604));
                                }
                            }
                        }
                        else
                        {
                            // Without the flag, only one separator rule applies. A second length
                            // check replaces the tail with a different resource string.
                            if (firearmCombo2.Text.Length == EmbeddedBlob.ReadInt32(10608))
                            {
                                if (firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10612), EmbeddedBlob.ReadInt32(10616)) != ResourceStrings.Get(8183))
                                {
                                    firearmCombo2.Text = firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10620), EmbeddedBlob.ReadInt32(10624)) + ResourceStrings.Get(8183) + firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10628), EmbeddedBlob.ReadInt32(10632));
                                }
                            }

                            if (firearmCombo2.Text.Length == EmbeddedBlob.ReadInt32(10636))
                            {
                                firearmCombo2.Text = firearmCombo2.Text.Substring(EmbeddedBlob.ReadInt32(10640), EmbeddedBlob.ReadInt32(10644)) + ResourceStrings.Get(35954);
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // The selection starts at the end of the text, so the caret sits after any
                // inserted characters.
                firearmCombo2.Select(firearmCombo2.Text.Length, EmbeddedBlob.ReadInt32(10648));
                textBoxDescription.Text = comboBoxSource.Text;
                return;
            }

            // This path runs when the caption does not match. The status is one of two resource
            // strings, chosen by the confirm checkbox.
            if (checkBoxConfirm.Checked)
            {
                textBoxStatus.Text = ResourceStrings.Get(19290);
            }
            else
            {
                textBoxStatus.Text = ResourceStrings.Get(27073);
            }

            textBoxDescription.Text = comboBoxSource.Text;
        }

        private void AddSerialNumbers(object sender, EventArgs e)
        {
            // The screen position of the validator's top-left corner places the dialog, and its
            // height follows the grid.
            dragOrigin = serialNumberValidator.PointToScreen(Point.Empty);
            string sAddSeceq = BuildFirearmDescription();

            // The current dataTable is handed to the dialog, and the using block disposes the form
            // once it closes.
            using (AddSequential form = new AddSequential(dataTable))
            {
                form.FormPoint = dragOrigin;
                form.FormHeight = acquireGrid.Size.Height;
                form.ShowDialog();

                // On cancel the dataTable is left as it was, focus returns to the validator, and
                // the inventory reloads.
                if (form.Cancelled)
                {
                    serialNumberValidator.Focus();
                    LoadInventoryTable();
                    return;
                }

                if (form.SerialNumberDT.Rows.Count > EmbeddedBlob.ReadInt32(10652))
                {
                    // The returned table becomes the shared dataTable, so later code works on the
                    // dialog's rows.
                    dataTable = form.SerialNumberDT;
                    hasSerialNumbers = EmbeddedBlob.ReadInt32(10656) != 0;
                    ResetInputs(EmbeddedBlob.ReadInt32(10660) != 0);
                    // The validator shows the serial-number column from a row chosen by embedded
                    // data.
                    serialNumberValidator.Text = dataTable.Rows[EmbeddedBlob.ReadInt32(10664)][ResourceStrings.Get(9409)].ToString();

                    // The add-firearm button's visibility is set, and focus moves to the make
                    // combo so entry can go on.
                    buttonAddFirearm.Visible = EmbeddedBlob.ReadInt32(10668) != 0;
                    makeCombo.Focus();
                    return;
                }

                // This path runs when too few rows come back and ends the same way as a cancel.
                serialNumberValidator.Focus();
                LoadInventoryTable();
            }
        }

        private void FilterTextChanged(object sender, EventArgs e)
        {
            // While auto-filling, every text change submits the acquisition and skips the lookup
            // below.
            if (isAutoFilling)
            {
                SubmitAcquisition();
                return;
            }

            // Only an exact length triggers the lookup; shorter or longer text does nothing. The
            // text is used as the SelectedValue of both combos.
            if (phoneTextBox.Text.Length == EmbeddedBlob.ReadInt32(10672))
            {
                comboBoxCurrent.SelectedValue = phoneTextBox.Text;
                comboBoxCurrent.Refresh();
                categoryCombo2.SelectedValue = phoneTextBox.Text;
                categoryCombo2.Refresh();
                RefreshAcquireForm();

                if (manualPanel.Visible)
                {
                    // Fields are filled only in manual mode, and only when the firearm selection
                    // index is above the threshold, so an empty selection is never read.
                    if (firearmCombo2.SelectedIndex > EmbeddedBlob.ReadInt32(10676))
                    {
                        FillFirearmFields(firearmCombo2);
                    }
                }
            }
        }
    }
}
