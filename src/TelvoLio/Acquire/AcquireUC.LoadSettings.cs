/*
 * Sets which panels, combo boxes and menu items of the acquisition control are shown or enabled,
 * empties the entry fields, saves two export settings through the shared dataAccess object, and
 * refreshes other open report windows. Each boolean state it applies is an integer read from
 * EmbeddedBlob at a fixed offset, where any nonzero value counts as true. LoadSettings is the hub:
 * the refresh click calls it, and it clears the acquire details, branches on the text of
 * actionComboBox2, then checks the grid's row count. The grid mouse handlers work beside it: one
 * refreshes the firearm boxes, the other selects a clicked row and updates the context menu items.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Singletons;


namespace TelvoLio.Acquire
{
    public partial class AcquireUC : UserControl
    {
        /// <summary>
        /// Sets the starting state of the entry panels and focuses the serial number field.
        /// </summary>
        private void InitializeControlStates()
        {
            // fflNumberTextBox.VendorID is set only when the text read from firearmCombo matches
            // string.Empty through StringMatcher; with any other text the previous VendorID is
            // kept.
            if (StringMatcher.Call(ValidatorReader.Invoke(firearmCombo), string.Empty))
            {
                fflNumberTextBox.VendorID = EmbeddedBlob.ReadInt32(19776);
            }
            InstanceHolder96.Invoke(actionGroupPanel, EmbeddedBlob.ReadInt32(19780) != 0);
            // detailsPanel2 gets the SingletonHolder020 call before its InstanceHolder96 state is
            // set; SetFieldStates applies the same pair to actionGroupPanel, so the two methods
            // mirror each other's panels.
            SingletonHolder020.Invoke(detailsPanel2);
            InstanceHolder96.Invoke(detailsPanel2, EmbeddedBlob.ReadInt32(19784) != 0);
            InstanceHolder96.Invoke(progressIndicator, EmbeddedBlob.ReadInt32(19788) != 0);
            SelfInstanceHolder050.Invoke(progressIndicator, EmbeddedBlob.ReadInt32(19792) != 0);
            PairHolder106.Invoke(serialNumberValidator);
        }

        /// <summary>
        /// Switches the progress indicator and the detail panels.
        /// </summary>
        private void SetFieldStates()
        {
            // Each flag here has its own offset (19796 to 19808, four bytes apart), so the states
            // set on progressIndicator and detailsPanel2 can differ from those
            // InitializeControlStates sets on the same controls.
            InstanceHolder96.Invoke(progressIndicator, EmbeddedBlob.ReadInt32(19796) != 0);
            SelfInstanceHolder050.Invoke(progressIndicator, EmbeddedBlob.ReadInt32(19800) != 0);
            InstanceHolder96.Invoke(detailsPanel2, EmbeddedBlob.ReadInt32(19804) != 0);
            SingletonHolder020.Invoke(actionGroupPanel);
            InstanceHolder96.Invoke(actionGroupPanel, EmbeddedBlob.ReadInt32(19808) != 0);
        }

        /// <summary>
        /// Updates the firearm box when the check state changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCheckChanged(object sender, EventArgs e)
        {
            // The value applied does not depend on sender, e or the current check state;
            // firearmCombo gets the fixed flag stored at offset 19812.
            SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19812) != 0);
        }

        /// <summary>
        /// Stores the chosen export amount as a setting.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnExportAmountClick(object sender, EventArgs e)
        {
            DataAccess dataAccessor = dataAccess;
            // The account id comes from DefaultHolder19 and the setting name from the ColumnNames
            // string table at 32712.
            int accountId = DefaultHolder19.Call();
            string settingName = ColumnNames.GetString(32712);
            decimal amount = SharedHolder96.Invoke(countUpDown);
            // The decimal read from countUpDown is passed by ref into DefaultHolder54, and that
            // call's result, not the raw decimal, is the value handed to SingletonHolder0032 with
            // dataAccess.
            SingletonHolder0032.Invoke(dataAccessor, accountId, settingName, DefaultHolder54.Call(ref amount));
        }

        /// <summary>
        /// Stores the chosen export flag as a setting.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnExportFlagClick(object sender, EventArgs e)
        {
            DataAccess dataAccessor = dataAccess;
            // Same steps as OnExportAmountClick, but with setting string 32681 and a bool read
            // from autoSwitch passed by ref through DefaultHolder39 instead of a decimal.
            int accountId = DefaultHolder19.Call();
            string settingName = ColumnNames.GetString(32681);
            bool flag = SelfInstanceHolder053.Invoke(autoSwitch);
            SingletonHolder0032.Invoke(dataAccessor, accountId, settingName, DefaultHolder39.Call(ref flag));
        }

        /// <summary>
        /// Leaves edit mode and clears the importers list.
        /// </summary>
        private void ResetSelectionState()
        {
            isEditing = EmbeddedBlob.ReadInt32(19816) != 0;
            // The combo data source for importersTable and then the table itself each get a call,
            // the same two-step pattern ClearSelection uses for manufacturersTable.
            SingletonHolder100.Invoke(ComboDataSource.Invoke(importersTable));
            Holder077.Invoke(importersTable);
        }

        /// <summary>
        /// Clears the manufacturers list.
        /// </summary>
        private void ClearSelection()
        {
            SingletonHolder100.Invoke(ComboDataSource.Invoke(manufacturersTable));
            Holder077.Invoke(manufacturersTable);
        }

        /// <summary>
        /// Empties the entry fields and, when asked, their item lists too.
        /// </summary>
        /// <param name="clearItems"></param>
        private void ResetFormFields(bool clearItems = true)
        {
            SharedHolder115.Invoke(serialNumberValidator, string.Empty);
            SharedHolder115.Invoke(caliberComboBox, string.Empty);
            SharedHolder115.Invoke(comboFirearm2, string.Empty);
            SharedHolder115.Invoke(actionCombo, string.Empty);
            SharedHolder115.Invoke(caliberCombo, string.Empty);
            SharedHolder115.Invoke(barrelCombo, string.Empty);
            SharedHolder115.Invoke(actionCombo2, string.Empty);
            SharedHolder115.Invoke(actionComboBox, string.Empty);
            // Holder122 runs after all eight texts are emptied and before the list step, so it
            // runs even when clearItems is false.
            Holder122.Call();
            // With clearItems false the seven combo boxes keep their item lists and only their
            // text is emptied; serialNumberValidator is never in the list-clearing group.
            if (clearItems)
            {
                Holder024.Invoke(caliberComboBox);
                Holder024.Invoke(comboFirearm2);
                Holder024.Invoke(actionCombo);
                Holder024.Invoke(caliberCombo);
                Holder024.Invoke(barrelCombo);
                Holder024.Invoke(actionCombo2);
                Holder024.Invoke(actionComboBox);
                // After its list is emptied, caliberComboBox gets the integer from offset 19820
                // through SelfInstanceHolder032; LoadSettings applies the same call to
                // comboFirearms.
                SelfInstanceHolder032.Invoke(caliberComboBox, EmbeddedBlob.ReadInt32(19820));
            }
        }

        /// <summary>
        /// Reloads the settings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRefreshClick(object sender, EventArgs e)
        {
            LoadSettings();
        }

        /// <summary>
        /// Applies the selected action to the form and reloads the open reports when the grid has rows.
        /// </summary>
        private void LoadSettings()
        {
            ClearAcquireDetails();
            // Details are cleared before anything is read, then descriptionBox2 takes the text of
            // actionComboBox2, so on each call the description follows the current action
            // selection.
            SharedHolder115.Invoke(descriptionBox2, ValidatorReader.Invoke(actionComboBox2));
            // A match with string 35229 from ColumnNames runs the full control setup; any other
            // text runs the shorter path that ends in SaveAcquisition.
            if (StringMatcher.Call(ValidatorReader.Invoke(actionComboBox2), ColumnNames.GetString(35229)))
            {
                isInitialized = EmbeddedBlob.ReadInt32(19824) != 0;
                InstanceHolder96.Invoke(detailsPanel4, EmbeddedBlob.ReadInt32(19828) != 0);
                InstanceHolder96.Invoke(dealerPanel, EmbeddedBlob.ReadInt32(19832) != 0);
                InstanceHolder96.Invoke(footerPanel, EmbeddedBlob.ReadInt32(19836) != 0);
                InstanceHolder96.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19840) != 0);
                InstanceHolder96.Invoke(saveButton, EmbeddedBlob.ReadInt32(19844) != 0);
                InstanceHolder96.Invoke(notesLabel2, EmbeddedBlob.ReadInt32(19848) != 0);
                InstanceHolder96.Invoke(autoFillSwitch, EmbeddedBlob.ReadInt32(19852) != 0);
                InstanceHolder96.Invoke(checkConfirm, EmbeddedBlob.ReadInt32(19856) != 0);
                SingletonHolder020.Invoke(actionPanel);
                SingletonHolder020.Invoke(actionGroupPanel);
                InstanceHolder96.Invoke(actionPanel, EmbeddedBlob.ReadInt32(19860) != 0);
                InstanceHolder96.Invoke(comboFirearms, EmbeddedBlob.ReadInt32(19864) != 0);
                SelfInstanceHolder070.Invoke(comboFirearms, EmbeddedBlob.ReadInt32(19868) != 0);
                SelfInstanceHolder032.Invoke(comboFirearms, EmbeddedBlob.ReadInt32(19872));
                // comboFirearms receives HandleSave through Holder069 and then SingletonHolder112,
                // with SelfInstanceHolder070 flags from offsets 19868 and 19876 set before and
                // after that pair.
                Holder069.Invoke(comboFirearms, new EventHandler(HandleSave));
                SingletonHolder112.Invoke(comboFirearms, new EventHandler(HandleSave));
                SelfInstanceHolder070.Invoke(comboFirearms, EmbeddedBlob.ReadInt32(19876) != 0);
                PairHolder106.Invoke(comboFirearms);
                // acquisitionTypeCombo gets the same Holder069 and SingletonHolder112 pair with
                // OnAcquisitionTypeChanged, followed by the flag at 19880.
                Holder069.Invoke(acquisitionTypeCombo, new EventHandler(OnAcquisitionTypeChanged));
                SingletonHolder112.Invoke(acquisitionTypeCombo, new EventHandler(OnAcquisitionTypeChanged));
                SelfInstanceHolder070.Invoke(acquisitionTypeCombo, EmbeddedBlob.ReadInt32(19880) != 0);
            }
            else
            {
                isInitialized = EmbeddedBlob.ReadInt32(19884) != 0;
                // Only the Holder069 half of the handler pair is applied in this branch, for both
                // comboFirearms and acquisitionTypeCombo.
                Holder069.Invoke(comboFirearms, new EventHandler(HandleSave));
                Holder069.Invoke(acquisitionTypeCombo, new EventHandler(OnAcquisitionTypeChanged));
                InstanceHolder96.Invoke(actionPanel, EmbeddedBlob.ReadInt32(19888) != 0);
                InstanceHolder96.Invoke(comboFirearms, EmbeddedBlob.ReadInt32(19892) != 0);
                InstanceHolder96.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(19896) != 0);
                InstanceHolder96.Invoke(saveButton, EmbeddedBlob.ReadInt32(19900) != 0);
                // On a match of saveButton's text with string 33888, checkConfirm's state picks
                // footerPanel or detailsPanel4 and entry controls are disabled; otherwise the
                // notes, auto-fill and dealer controls are set and entry controls are enabled.
                if (StringMatcher.Call(ValidatorReader.Invoke(saveButton), ColumnNames.GetString(33888)))
                {
                    InstanceHolder96.Invoke(checkConfirm, EmbeddedBlob.ReadInt32(19904) != 0);
                    if (SharedHolder21.Invoke(checkConfirm))
                    {
                        InstanceHolder96.Invoke(footerPanel, EmbeddedBlob.ReadInt32(19908) != 0);
                    }
                    else
                    {
                        InstanceHolder96.Invoke(detailsPanel4, EmbeddedBlob.ReadInt32(19912) != 0);
                    }
                    DisableEntryControls();
                }
                else
                {
                    InstanceHolder96.Invoke(notesLabel2, EmbeddedBlob.ReadInt32(19916) != 0);
                    InstanceHolder96.Invoke(autoFillSwitch, EmbeddedBlob.ReadInt32(19920) != 0);
                    InstanceHolder96.Invoke(dealerPanel, EmbeddedBlob.ReadInt32(19924) != 0);
                    EnableEntryControls();
                }
                // SaveAcquisition runs after either sub-branch of the else path; the first branch
                // does not call it.
                SaveAcquisition();
            }
            // This check runs after both branches: only when firearmsGrid has more rows than the
            // stored value at 19928 is dataAccess passed with SingletonHolder129's result for this
            // control and acquireId.
            if (GridRowCounter.Invoke(firearmsGrid) > EmbeddedBlob.ReadInt32(19928))
            {
                SingletonHolder029.Invoke(dataAccess, SingletonHolder129.Call(this), acquireId);
            }
        }

        /// <summary>
        /// Refreshes every open inquiry and vendor reference report window.
        /// </summary>
        private static void RefreshOpenReports()
        {
            // The forms collection is walked twice, once per report type; each walk gets a fresh
            // enumerator from Holder083, and its finally block disposes it when it implements
            // IDisposable, even if the loop throws.
            IEnumerator forms = Holder083.Invoke(SingletonHolder080.Call());
            IDisposable disposable;
            try
            {
                while (Holder143.Invoke(forms))
                {
                    Form form = (Form)SingletonHolder105.Invoke(forms);
                    // A form is matched when its type from InstanceHolder116 compares through
                    // Holder064 with the Inquiry type resolved from its TypeHandle.
                    if (Holder064.Call(InstanceHolder116.Invoke(form), SingletonHolder058.Call(typeof(TelvoLio.Inquire.Inquiry).TypeHandle)))
                    {
                        TelvoLio.Inquire.Inquiry inquiry = SingletonHolder069.Call(SelfInstanceHolder009.Call(), Holder045.Call(), SingletonHolder0292.Call());
                        // The stored flag at 19932 goes to the matched form itself, cast with as.
                        InquiryHolder.Invoke(form as TelvoLio.Inquire.Inquiry, EmbeddedBlob.ReadInt32(19932) != 0);
                    }
                }
            }
            finally
            {
                disposable = forms as IDisposable;
                if (disposable != null)
                {
                    SharedHolder5.Invoke(disposable);
                }
            }
            // forms is reassigned because the first enumerator has been consumed and disposed; the
            // second loop repeats the pattern for ReferenceReport with flag 19936.
            forms = Holder083.Invoke(SingletonHolder080.Call());
            try
            {
                while (Holder143.Invoke(forms))
                {
                    Form form = (Form)SingletonHolder105.Invoke(forms);
                    if (Holder064.Call(InstanceHolder116.Invoke(form), SingletonHolder058.Call(typeof(TelvoLio.VendorReport.ReferenceReport).TypeHandle)))
                    {
                        TelvoLio.VendorReport.ReferenceReport report = SingletonHolder095.Call(Holder045.Call(), SingletonHolder0292.Call(), DefaultHolder32.Call());
                        SharedHolder88.Invoke(form as TelvoLio.VendorReport.ReferenceReport, EmbeddedBlob.ReadInt32(19936) != 0);
                    }
                }
            }
            finally
            {
                disposable = forms as IDisposable;
                if (disposable != null)
                {
                    SharedHolder5.Invoke(disposable);
                }
            }
        }

        /// <summary>
        /// Refreshes the firearm boxes when the grid is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse-down on the grid, whatever button or position, triggers
            // RefreshFirearmBoxes.
            RefreshFirearmBoxes();
        }

        /// <summary>
        /// Selects the clicked row and enables or disables the edit and delete menu items.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGridCellMouseDown(object sender, MouseEventArgs e)
        {
            // Only a mouse button equal to the stored value at 19940 is handled; any other button
            // leaves the selection and menu items untouched.
            if ((int)SingletonHolder0842.Invoke(e) == EmbeddedBlob.ReadInt32(19940))
            {
                // The hit test uses the event's two coordinates on firearmsGrid, and the resulting
                // hit type is compared with the stored value at 19944 to decide whether the click
                // counts as a row.
                DataGridView.HitTestInfo hitInfo = InstanceHolder74.Invoke(firearmsGrid, SingletonHolder1362.Invoke(e), SharedHolder57.Invoke(e));
                if ((int)SelfInstanceHolder027.Invoke(hitInfo) == EmbeddedBlob.ReadInt32(19944))
                {
                    SingletonHolder0982.Invoke(firearmsGrid);
                    // The grid first gets SingletonHolder0982, then the row found by the hit
                    // info's index in the row collection gets the flag at 19948.
                    SingletonHolder018.Invoke(SelfInstanceHolder022.Invoke(SelfInstanceHolder105.Invoke(firearmsGrid), SingletonHolder0452.Invoke(hitInfo)), EmbeddedBlob.ReadInt32(19948) != 0);
                    // On a row hit the menu items take flags 19952 and 19956 and the method
                    // returns early; a hit elsewhere falls through to flags 19960 and 19964.
                    SingletonHolder1092.Invoke(deleteMenuItem, EmbeddedBlob.ReadInt32(19952) != 0);
                    SingletonHolder1092.Invoke(editMenuItem, EmbeddedBlob.ReadInt32(19956) != 0);
                    return;
                }
                SingletonHolder1092.Invoke(deleteMenuItem, EmbeddedBlob.ReadInt32(19960) != 0);
                SingletonHolder1092.Invoke(editMenuItem, EmbeddedBlob.ReadInt32(19964) != 0);
            }
        }
    }
}
