/*
 * Partial AcquireManUC members that set up the manual acquisition form by passing its controls to
 * helper delegates on Singletons, together with integers read from Singletons.EmbeddedBlob or
 * strings from Singletons.ColumnNames. LoadFormData can be reached directly or through
 * OnReloadClick. It first calls ResetAcquireFields, then branches on the source combo's text, and
 * in the other branch branches again on the save button's text and the confirm check box before
 * calling ApplyDefaultFieldAccess or ApplyFieldAccess and then SubmitAcquisition. The two print
 * click handlers each write one setting through dataAccess. RefreshOpenForms walks the open forms
 * twice, first for Inquiry windows and then for ReferenceReport windows.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using TelvoLio.Controls;
using TelvoLio.Inquire;
using GenericParsing;
using TelvoLio.NFA;
using DevComponents.Editors;
using TelvoLio.Utility;

namespace TelvoLio.Acquire
{
    /// <summary>
    /// User control class for Acquire - Manual
    /// </summary>
    public partial class AcquireManUC :UserControl
    {
        #region Private Methods

        /// <summary>
        /// Updates the state of the dealer number, the panels and the progress indicator
        /// </summary>
        private void RefreshControlStates()
        {
            // fflNumberBox.VendorID is replaced only when the text read from firearmCombo2 matches
            // string.Empty, and then it takes the integer stored at offset 9804; otherwise the
            // current VendorID is kept.
            if (Singletons.StringMatcher.Call(Singletons.ValidatorReader.Invoke(this.firearmCombo2), String.Empty))
            {
                this.fflNumberBox.VendorID = Singletons.EmbeddedBlob.ReadInt32(9804);
            }
            // Each flag here is a stored integer turned into a bool by comparing it with zero, so
            // any non-zero value counts as true; the offsets rise by four per read, from 9808 to
            // 9820.
            Singletons.InstanceHolder96.Invoke(this.actionGroupPanel, Singletons.EmbeddedBlob.ReadInt32(9808) != 0);
            // contentPanel goes to SingletonHolder020 just before its flag is applied.
            // ApplyDetailVisibility and LoadFormData repeat the same pairing, a SingletonHolder020
            // call followed by an InstanceHolder96 call, on other panels.
            Singletons.SingletonHolder020.Invoke(this.contentPanel);
            Singletons.InstanceHolder96.Invoke(this.contentPanel, Singletons.EmbeddedBlob.ReadInt32(9812) != 0);
            // progressSpinner receives two separate flags, from offsets 9816 and 9820, through two
            // different helpers, so both are applied on every refresh.
            Singletons.InstanceHolder96.Invoke(this.progressSpinner, Singletons.EmbeddedBlob.ReadInt32(9816) != 0);
            Singletons.SelfInstanceHolder050.Invoke(this.progressSpinner, Singletons.EmbeddedBlob.ReadInt32(9820) != 0);
            // serialNumberValidator is handled last, after the panels and the spinner.
            Singletons.PairHolder106.Invoke(this.serialNumberValidator);
        }

        /// <summary>
        /// Updates the state of the progress indicator and the detail panels
        /// </summary>
        private void ApplyDetailVisibility()
        {
            // Touches the same spinner and panels as RefreshControlStates but reads its own
            // offsets, 9824 to 9836, so the two methods can leave these controls in different
            // states.
            Singletons.InstanceHolder96.Invoke(this.progressSpinner, Singletons.EmbeddedBlob.ReadInt32(9824) != 0);
            Singletons.SelfInstanceHolder050.Invoke(this.progressSpinner, Singletons.EmbeddedBlob.ReadInt32(9828) != 0);
            Singletons.InstanceHolder96.Invoke(this.contentPanel, Singletons.EmbeddedBlob.ReadInt32(9832) != 0);
            Singletons.SingletonHolder020.Invoke(this.actionGroupPanel);
            Singletons.InstanceHolder96.Invoke(this.actionGroupPanel, Singletons.EmbeddedBlob.ReadInt32(9836) != 0);
        }

        /// <summary>
        /// Handles a change of the type selection
        /// </summary>
        private void OnTypeComboChanged(
            // ReSharper disable once UnusedParameter.Local
            object sender,
            // ReSharper disable once UnusedParameter.Local
            EventArgs e)
        {
            // Only firearmCombo2 is touched on a type change, and its flag comes from offset 9840.
            // The sender and event arguments are not read, so every call passes the same value.
            Singletons.SelfInstanceHolder070.Invoke(this.firearmCombo2, Singletons.EmbeddedBlob.ReadInt32(9840) != 0);
        }

        /// <summary>
        /// Stores the print quantity setting
        /// </summary>
        private void OnPrintQuantityClick(
            // ReSharper disable once UnusedParameter.Local
            object sender,
            // ReSharper disable once UnusedParameter.Local
            EventArgs e)
        {
            // The stored setting has three parts: the id from DefaultHolder19, the name at
            // ColumnNames index 32712, and quantityInput's decimal value. DefaultHolder54 takes
            // that value by reference before SingletonHolder0032 writes all three through
            // dataAccess.
            DataAccess data = this.dataAccess;
            int id = Singletons.DefaultHolder19.Call();
            string settingName = Singletons.ColumnNames.Get(32712);
            decimal quantity = Singletons.SharedHolder96.Invoke(this.quantityInput);
            Singletons.SingletonHolder0032.Invoke(data, id, settingName, Singletons.DefaultHolder54.Call(ref quantity));
        }

        /// <summary>
        /// Stores the automatic numbering print setting
        /// </summary>
        private void OnPrintSwitchClick(
            // ReSharper disable once UnusedParameter.Local
            object sender,
            // ReSharper disable once UnusedParameter.Local
            EventArgs e)
        {
            // Same write pattern as OnPrintQuantityClick, but with name index 32681 and the bool
            // read from autoNumberSwitch, which is passed by reference to DefaultHolder39.
            DataAccess data = this.dataAccess;
            int id = Singletons.DefaultHolder19.Call();
            string settingName = Singletons.ColumnNames.Get(32681);
            bool switchValue = Singletons.SelfInstanceHolder053.Invoke(this.autoNumberSwitch);
            Singletons.SingletonHolder0032.Invoke(data, id, settingName, Singletons.DefaultHolder39.Call(ref switchValue));
        }

        /// <summary>
        /// Loads the inventory table
        /// </summary>
        private void LoadInventoryTable()
        {
            // hasSerialNumbers is set from offset 9844 before the table is touched, so the field
            // already holds that value even if the following calls throw.
            this.hasSerialNumbers = Singletons.EmbeddedBlob.ReadInt32(9844) != 0;
            // dataTable goes through ComboDataSource, whose result is handed to
            // SingletonHolder100, and then directly to Holder077.
            Singletons.SingletonHolder100.Invoke(Singletons.ComboDataSource.Invoke(this.dataTable));
            Singletons.Holder077.Invoke(this.dataTable);
        }

        /// <summary>
        /// Loads the transfer table
        /// </summary>
        private void LoadTransferTable()
        {
            // Repeats LoadInventoryTable's two steps for acquisitionsTable but leaves
            // hasSerialNumbers unchanged.
            Singletons.SingletonHolder100.Invoke(Singletons.ComboDataSource.Invoke(this.acquisitionsTable));
            Singletons.Holder077.Invoke(this.acquisitionsTable);
        }

        /// <summary>
        /// Clears the entry fields and optionally resets the selection lists
        /// </summary>
        private void ResetInputs(bool resetSelections = true)
        {
            // Nine controls get their text set to string.Empty on every call, whatever
            // resetSelections is.
            Singletons.SharedHolder115.Invoke(this.serialNumberValidator, string.Empty);
            Singletons.SharedHolder115.Invoke(this.makeCombo, string.Empty);
            Singletons.SharedHolder115.Invoke(this.calibreCombo, string.Empty);
            Singletons.SharedHolder115.Invoke(this.categoryCombo, string.Empty);
            Singletons.SharedHolder115.Invoke(this.comboEighthFirearm, string.Empty);
            Singletons.SharedHolder115.Invoke(this.caliberComboBox, string.Empty);
            Singletons.SharedHolder115.Invoke(this.actionComboBox3, string.Empty);
            Singletons.SharedHolder115.Invoke(this.actionCombo, string.Empty);
            Singletons.SharedHolder115.Invoke(this.caliberCombo, string.Empty);
            // Holder122 is called with no arguments, after the text clears and before the optional
            // selection reset.
            Singletons.Holder122.Call();
            // With ResetInputs(false), only the nine text clears and Holder122 run. With the
            // default of true, each of the eight combos is also passed to Holder024, and makeCombo
            // then gets the integer at offset 9848.
            if (resetSelections)
            {
                Singletons.Holder024.Invoke(this.makeCombo);
                Singletons.Holder024.Invoke(this.calibreCombo);
                Singletons.Holder024.Invoke(this.categoryCombo);
                Singletons.Holder024.Invoke(this.comboEighthFirearm);
                Singletons.Holder024.Invoke(this.caliberComboBox);
                Singletons.Holder024.Invoke(this.actionComboBox3);
                Singletons.Holder024.Invoke(this.actionCombo);
                Singletons.Holder024.Invoke(this.caliberCombo);
                // This comes after makeCombo's own Holder024 call, so makeCombo is the one combo
                // that receives a second value in the reset path.
                Singletons.SelfInstanceHolder032.Invoke(this.makeCombo, Singletons.EmbeddedBlob.ReadInt32(9848));
            }
        }

        /// <summary>
        /// Handles the click event on the reload button
        /// </summary>
        private void OnReloadClick(
            // ReSharper disable once UnusedParameter.Local
            object sender,
            // ReSharper disable once UnusedParameter.Local
            EventArgs e)
        {
            // Reloading reruns the full setup, including ResetAcquireFields and, when the source
            // text does not match, SubmitAcquisition.
            this.LoadFormData();
        }

        /// <summary>
        /// Sets up the form for the selected entry source
        /// </summary>
        private void LoadFormData()
        {
            // ResetAcquireFields runs before anything is read; textBoxDescription then takes the
            // source combo's current text.
            this.ResetAcquireFields();
            Singletons.SharedHolder115.Invoke(this.textBoxDescription, Singletons.ValidatorReader.Invoke(this.comboBoxSource));
            // The source text is compared with the ColumnNames entry at index 35229. A match
            // selects the first branch; any text that does not match takes the else branch.
            if (Singletons.StringMatcher.Call(Singletons.ValidatorReader.Invoke(this.comboBoxSource), Singletons.ColumnNames.Get(35229)))
            {
                this.flagSelected = Singletons.EmbeddedBlob.ReadInt32(9852) != 0;
                Singletons.InstanceHolder96.Invoke(this.manualPanel, Singletons.EmbeddedBlob.ReadInt32(9856) != 0);
                Singletons.InstanceHolder96.Invoke(this.detailPanel, Singletons.EmbeddedBlob.ReadInt32(9860) != 0);
                Singletons.InstanceHolder96.Invoke(this.buttonPanel, Singletons.EmbeddedBlob.ReadInt32(9864) != 0);
                Singletons.InstanceHolder96.Invoke(this.firearmCombo2, Singletons.EmbeddedBlob.ReadInt32(9868) != 0);
                Singletons.InstanceHolder96.Invoke(this.saveButton, Singletons.EmbeddedBlob.ReadInt32(9872) != 0);
                Singletons.InstanceHolder96.Invoke(this.activeLabel, Singletons.EmbeddedBlob.ReadInt32(9876) != 0);
                Singletons.InstanceHolder96.Invoke(this.activeSwitch, Singletons.EmbeddedBlob.ReadInt32(9880) != 0);
                Singletons.InstanceHolder96.Invoke(this.checkBoxConfirm, Singletons.EmbeddedBlob.ReadInt32(9884) != 0);
                Singletons.SingletonHolder020.Invoke(this.footerPanel);
                Singletons.SingletonHolder020.Invoke(this.actionGroupPanel);
                Singletons.InstanceHolder96.Invoke(this.footerPanel, Singletons.EmbeddedBlob.ReadInt32(9888) != 0);
                Singletons.InstanceHolder96.Invoke(this.firearmCombo, Singletons.EmbeddedBlob.ReadInt32(9892) != 0);
                // firearmCombo goes through SelfInstanceHolder070 twice, with offsets 9896 and
                // 9904. The value from offset 9900 and the handler calls come between these two
                // calls.
                Singletons.SelfInstanceHolder070.Invoke(this.firearmCombo, Singletons.EmbeddedBlob.ReadInt32(9896) != 0);
                Singletons.SelfInstanceHolder032.Invoke(this.firearmCombo, Singletons.EmbeddedBlob.ReadInt32(9900));
                // OnAcquireClick is passed first to Holder069 and then to SingletonHolder112 for
                // the same control, and OnDealerChanged is handled the same way for
                // actionComboBox2. The else branch passes each handler only to Holder069.
                Singletons.Holder069.Invoke(this.firearmCombo, new EventHandler(this.OnAcquireClick));
                Singletons.SingletonHolder112.Invoke(this.firearmCombo, new EventHandler(this.OnAcquireClick));
                Singletons.SelfInstanceHolder070.Invoke(this.firearmCombo, Singletons.EmbeddedBlob.ReadInt32(9904) != 0);
                Singletons.PairHolder106.Invoke(this.firearmCombo);
                Singletons.Holder069.Invoke(this.actionComboBox2, new EventHandler(this.OnDealerChanged));
                Singletons.SingletonHolder112.Invoke(this.actionComboBox2, new EventHandler(this.OnDealerChanged));
                Singletons.SelfInstanceHolder070.Invoke(this.actionComboBox2, Singletons.EmbeddedBlob.ReadInt32(9908) != 0);
            }
            else
            {
                // This branch writes flagSelected from its own offset, 9912, so the field's value
                // depends on which branch ran.
                this.flagSelected = Singletons.EmbeddedBlob.ReadInt32(9912) != 0;
                Singletons.Holder069.Invoke(this.firearmCombo, new EventHandler(this.OnAcquireClick));
                Singletons.Holder069.Invoke(this.actionComboBox2, new EventHandler(this.OnDealerChanged));
                Singletons.InstanceHolder96.Invoke(this.footerPanel, Singletons.EmbeddedBlob.ReadInt32(9916) != 0);
                Singletons.InstanceHolder96.Invoke(this.firearmCombo, Singletons.EmbeddedBlob.ReadInt32(9920) != 0);
                Singletons.InstanceHolder96.Invoke(this.firearmCombo2, Singletons.EmbeddedBlob.ReadInt32(9924) != 0);
                Singletons.InstanceHolder96.Invoke(this.saveButton, Singletons.EmbeddedBlob.ReadInt32(9928) != 0);
                // Here the save button's text is compared with ColumnNames index 33888, rather
                // than the source combo's. A match leads to ApplyDefaultFieldAccess; otherwise
                // ApplyFieldAccess runs after the offsets 9944 to 9952 are applied.
                if (Singletons.StringMatcher.Call(Singletons.ValidatorReader.Invoke(this.saveButton), Singletons.ColumnNames.Get(33888)))
                {
                    Singletons.InstanceHolder96.Invoke(this.checkBoxConfirm, Singletons.EmbeddedBlob.ReadInt32(9932) != 0);
                    // The confirm check box is read through SharedHolder21 after its own flag from
                    // offset 9932 has been applied. True sets buttonPanel; false sets manualPanel.
                    if (Singletons.SharedHolder21.Invoke(this.checkBoxConfirm))
                    {
                        Singletons.InstanceHolder96.Invoke(this.buttonPanel, Singletons.EmbeddedBlob.ReadInt32(9936) != 0);
                    }
                    else
                    {
                        Singletons.InstanceHolder96.Invoke(this.manualPanel, Singletons.EmbeddedBlob.ReadInt32(9940) != 0);
                    }
                    this.ApplyDefaultFieldAccess();
                }
                else
                {
                    Singletons.InstanceHolder96.Invoke(this.activeLabel, Singletons.EmbeddedBlob.ReadInt32(9944) != 0);
                    Singletons.InstanceHolder96.Invoke(this.activeSwitch, Singletons.EmbeddedBlob.ReadInt32(9948) != 0);
                    Singletons.InstanceHolder96.Invoke(this.detailPanel, Singletons.EmbeddedBlob.ReadInt32(9952) != 0);
                    this.ApplyFieldAccess();
                }
                // SubmitAcquisition runs on every pass through this branch, after whichever
                // field-access method was chosen, and never in the first branch.
                this.SubmitAcquisition();
            }
            // Runs after either branch. Only when acquireGrid's row count is greater than the
            // integer at offset 9956 are dataAccess, SelfInstanceHolder064's value for this
            // control and recordId passed to SingletonHolder029; an equal count does nothing.
            if (Singletons.GridRowCounter.Invoke(this.acquireGrid) > Singletons.EmbeddedBlob.ReadInt32(9956))
            {
                Singletons.SingletonHolder029.Invoke(this.dataAccess, Singletons.SelfInstanceHolder064.Call(this), this.recordId);
            }
        }

        /// <summary>
        /// Refreshes the open inquiry and vendor reference report windows
        /// </summary>
        private static void RefreshOpenForms()
        {
            // The method is static and uses no instance fields. The enumerator comes from
            // Holder083 applied to SingletonHolder080's result, and it is fetched again for the
            // second loop.
            System.Collections.IEnumerator openForms = Singletons.Holder083.Invoke(Singletons.SingletonHolder080.Call());
            IDisposable disposable;
            try
            {
                while (Singletons.Holder143.Invoke(openForms))
                {
                    // Each item is cast to Form. Holder064 compares InstanceHolder116's result for
                    // the item with SingletonHolder058's value for Inquiry's type handle, and the
                    // item is skipped when the comparison returns false.
                    var frmInquiry = (Form)Singletons.SingletonHolder105.Invoke(openForms);
                    if (!Singletons.Holder064.Call(
                            Singletons.InstanceHolder116.Invoke(frmInquiry),
                            Singletons.SingletonHolder058.Call(typeof(TelvoLio.Inquire.Inquiry).TypeHandle)))
                    {
                        continue;
                    }

                    // For each matching window, SingletonHolder069 is called with three values
                    // fetched again on that iteration. InquiryNotifier then receives the window as
                    // Inquiry along with the flag at offset 9960.
                    Singletons.SingletonHolder069.Call(
                        Singletons.SelfInstanceHolder009.Call(),
                        Singletons.Holder045.Call(),
                        Singletons.SingletonHolder0292.Call());
                    Singletons.InquiryNotifier.Invoke(
                        frmInquiry as TelvoLio.Inquire.Inquiry,
                        Singletons.EmbeddedBlob.ReadInt32(9960) != 0);
                }
            }
            finally
            {
                // The enumerator is passed to SharedHolder5 only if it implements IDisposable.
                // Being in a finally block, this runs even when the loop body throws.
                disposable = openForms as IDisposable;
                if (disposable != null)
                {
                    Singletons.SharedHolder5.Invoke(disposable);
                }
            }

            // The second walk repeats the pattern for ReferenceReport windows, so every Inquiry
            // window is handled before any ReferenceReport window.
            openForms = Singletons.Holder083.Invoke(Singletons.SingletonHolder080.Call());
            try
            {
                while (Singletons.Holder143.Invoke(openForms))
                {
                    var frmReport = (Form)Singletons.SingletonHolder105.Invoke(openForms);
                    if (!Singletons.Holder064.Call(
                            Singletons.InstanceHolder116.Invoke(frmReport),
                            Singletons.SingletonHolder058.Call(typeof(TelvoLio.VendorReport.ReferenceReport).TypeHandle)))
                    {
                        continue;
                    }

                    // Holder045 and SingletonHolder0292 are called in both loops. Here they go to
                    // SingletonHolder095 together with DefaultHolder32, and the window then gets
                    // the flag at offset 9964 through SharedHolder88.
                    Singletons.SingletonHolder095.Call(
                        Singletons.Holder045.Call(),
                        Singletons.SingletonHolder0292.Call(),
                        Singletons.DefaultHolder32.Call());
                    Singletons.SharedHolder88.Invoke(
                        frmReport as TelvoLio.VendorReport.ReferenceReport,
                        Singletons.EmbeddedBlob.ReadInt32(9964) != 0);
                }
            }
            finally
            {
                disposable = openForms as IDisposable;
                if (disposable != null)
                {
                    Singletons.SharedHolder5.Invoke(disposable);
                }
            }
        }

        /// <summary>
        /// Handles the mouse click event on the report control
        /// </summary>
        private void OnReportMouseClick(
            // ReSharper disable once UnusedParameter.Local
            object sender,
            // ReSharper disable once UnusedParameter.Local
            MouseEventArgs e)
        {
            // Any click on the report control reruns PopulateFirearmCombos; the mouse arguments,
            // such as the button or position, are not read.
            this.PopulateFirearmCombos();
        }

        #endregion
    }
}
