/*
 * Keeps the firearm combo boxes of AcquireUC consistent when one of them changes.
 * HandleFirearmChanged picks a filter by the sender's Name and copies the sender's text into that
 * filter on each downstream combo, clearing and reloading any combo whose filter changed. It then
 * runs CheckFirearmAlerts on the sender and enables the add button only when model, finish, barrel
 * and calibre all hold text. CheckFirearmAlerts raises a desktop alert for a required box left
 * empty behind the focused control and for a firearm type missing from its data table.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.AssemblyAcquire
{
    public partial class AcquireUC : UserControl
    {
        private void HandleFirearmChanged(object sender, EventArgs e)
        {
            ComboBoxFirearms box = sender as ComboBoxFirearms;

            string action = box.Name;
            switch (action)
            {
                // A model choice narrows the six combos below it. When the control is read-only it
                // returns here, so neither the alerts nor the add button are updated.
                case "CLEAR":
                    {
                        if (this.isReadOnly)
                        {
                            return;
                        }

                        foreach (ComboBoxFirearms dependent in new[] { this.fifthFirearmCombo, this.eighthFirearmBox, this.finishCombo, this.barrelCombo, this.calibreCombo, this.fifthFirearmBox })
                        {
                            // Comparing first leaves a combo whose filter already matches
                            // untouched, so its current text survives a re-raised event.
                            if (dependent.ModelFilter != box.Text)
                            {
                                dependent.ModelFilter = box.Text;
                                dependent.Text = String.Empty;
                                dependent.ReloadItems();
                            }
                        }
                    }
                    break;

                // A manufacturer reset runs even when the control is read-only, and it reaches the
                // widest set, including the model combo.
                case "RESET":
                    {
                        foreach (ComboBoxFirearms dependent in new[] { this.modelCombo, this.fifthFirearmCombo, this.eighthFirearmBox, this.finishCombo, this.barrelCombo, this.calibreCombo, this.fifthFirearmBox })
                        {
                            if (dependent.ManufacturerFilter != box.Text)
                            {
                                dependent.ManufacturerFilter = box.Text;
                                dependent.Text = String.Empty;
                                dependent.ReloadItems();
                            }
                        }
                    }

                    break;

                case "NONEED":
                    {
                        if (this.isReadOnly)
                        {
                            return;
                        }

                        // A finish choice narrows only barrel, calibre and fifthFirearmBox.
                        foreach (ComboBoxFirearms dependent in new[] { this.barrelCombo, this.calibreCombo, this.fifthFirearmBox })
                        {
                            if (dependent.FinishFilter != box.Text)
                            {
                                dependent.FinishFilter = box.Text;
                                dependent.Text = String.Empty;
                                dependent.ReloadItems();
                            }
                        }
                    }
                    break;

                // Any other name skips filtering but still reaches the alert check and the button
                // update.
                default:
		    break;
            }
            this.CheckFirearmAlerts(sender);

            // For example, if calibre is still empty the button stays disabled even when the other
            // three combos are set.
            this.SetAddButtonEnabled(!String.IsNullOrEmpty(this.modelCombo.Text) && !String.IsNullOrEmpty(this.finishCombo.Text) &&
                !String.IsNullOrEmpty(this.barrelCombo.Text) && !String.IsNullOrEmpty(this.calibreCombo.Text));
        }

        private void SetAddButtonEnabled(bool enabled)
        {
            this.buttonAddFirearm.Enabled = enabled;
        }

        private void CheckFirearmAlerts(object sender)
        {
            ComboBoxFirearms box = sender as ComboBoxFirearms;
            int focusedIndex = this.GetFocusedControlIndex();
            // A box counts as skipped only if its tab position comes before the focused control.
            // For example, an empty box with TabIndex 2 alerts when focus is at index 5, but an
            // empty box later in the tab order does not.
            if (box.IsRequired &&
                box.Text == String.Empty &&
                box.TabIndex < focusedIndex)
            {
                // accumulatedTotal grows by one before each alert and is passed to Create.
                this.accumulatedTotal++;
                string label = box.Tag?.ToString();

                DesktopAlertNotice.Create(
                    label + "A value has not been entered for box 1. The program will not function correctly unless this is done.",
                    this.accumulatedTotal,
                    0,
                    5,
                    eDesktopAlertColor.Teal,
                    eAlertPosition.BottomRight).Show();
                // Focus goes back to the offending box so it can be filled in.
                box.Focus();
            }

            if (box.Name == "boxFirearmType1")
            {
                var bRight = false;
                // The linear scan stops at the first row whose Description equals the text
                // exactly. An empty table leaves bRight false, so the alert is raised.
                for (var i = 0; i < box.ComboDataDT.Rows.Count; i++)
                {
                    bRight = box.ComboDataDT.Rows[i]["Description"].Equals(box.Text);
                    if (bRight)
                    {
                        break;
                    }
                }

                if (!bRight)
                {
                    this.accumulatedTotal++;
                    string label = box.Tag?.ToString();
                    DesktopAlertNotice.Create(
                        "The Firearm Type that was entered does not exist. The program will not function correctly unless this is done.\n" +
                        box.Text +
                        "You must LOG OUT (DO NOT EXIT) and log back in if the entry needs to be added." + label,
                        this.accumulatedTotal,
                        0,
                        5,
                        eDesktopAlertColor.Teal,
                        eAlertPosition.BottomRight).Show();
                    box.Focus();
                }
            }
        }
    }
}
