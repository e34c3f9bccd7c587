/*
 * Handles validation alerts and vendor lookup for the acquisition form. The three Show*InputAlert
 * methods share one pattern: they raise the shared alertSequence counter, build alert text from
 * the control and a fixed resource string, raise an alert with color and position values, then
 * pass the control to PairHolder106. CaptureSenderValue stores a value from whichever sender type
 * it can cast into cachedSelection. OnVendorSelected fills the form from fflNumberBox.vendor,
 * copies the form into a Vendor_Model, updates or inserts it through dataAccess, and finds that
 * vendor's row in firearmCombo2's table to set configuredLimit. It then restores the panels and
 * calls SubmitAcquisition.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Controls;
using TelvoLio.Models;
using ComboBoxBase = TelvoLio.Controls.ComboBoxBase;
using TextBoxBase = TelvoLio.Controls.TextBoxBase;

#endregion


namespace TelvoLio.Acquire
{
    public partial class AcquireManUC : UserControl
    {
        /// <summary>
        /// Nothing happens unless the count taken from acquireGrid is above a threshold read from
        /// EmbeddedBlob. At or below that threshold, this handler has no effect.
        /// </summary>
        private void OnGridRowsChanged(object sender, EventArgs e)
        {
            if (Singletons.GridRowCounter.Invoke(acquireGrid) > Singletons.EmbeddedBlob.ReadInt32(11344))
            {
                // The first argument is built from the combo data source of this control's
                // SelfInstanceHolder064 result. It is paired with a column-name string and the
                // current value of dateAcquire.
                Singletons.SelfInstanceHolder134.Invoke(
                    Singletons.SharedHolder71.Invoke(
                        Singletons.ComboDataSource.Invoke(Singletons.SelfInstanceHolder064.Call(this)),
                        Singletons.EmbeddedBlob.ReadInt32(11348)),
                    Singletons.ColumnNames.GetString(24365),
                    Singletons.InstanceHolder81.Invoke(dateAcquire));

                // This runs only after the call above. It receives the same SelfInstanceHolder064
                // result together with recordId.
                Singletons.SingletonHolder029.Invoke(dataAccess, Singletons.SelfInstanceHolder064.Call(this), recordId);
            }
        }

        /// <summary>
        /// When a message is passed, it is appended to the text through DefaultHolder119. The combo
        /// and date variants have no message parameter and build their text with Holder059 instead.
        /// </summary>
        private void ShowTextInputAlert(TextBoxBase textBox, string message = "")
        {
            // alertSequence is shared by all three alert methods, so alerts from text, combo and
            // date controls draw from one running counter. It is raised before the alert is built,
            // so each alert receives the updated value.
            alertSequence += Singletons.EmbeddedBlob.ReadInt32(11352);

            string alertText = Singletons.DefaultHolder119.Call(
                Singletons.SelfInstanceHolder085.Invoke(Singletons.PairHolder42.Invoke(textBox)),
                Singletons.ColumnNames.GetString(37208),
                message);

            // The two integers, the color and the position each come from their own EmbeddedBlob
            // offsets. Each alert method can therefore be given different settings without
            // changing code.
            Singletons.SharedHolder12.Invoke(Singletons.DefaultHolder84.Call(
                alertText,
                alertSequence,
                Singletons.EmbeddedBlob.ReadInt32(11356),
                Singletons.EmbeddedBlob.ReadInt32(11360),
                (eDesktopAlertColor)Singletons.EmbeddedBlob.ReadInt32(11364),
                (eAlertPosition)Singletons.EmbeddedBlob.ReadInt32(11368)));

            // This runs after the alert has been raised, on the same control that triggered it.
            // The same call closes the combo and date variants.
            Singletons.PairHolder106.Invoke(textBox);
        }

        private void ShowComboInputAlert(ComboBoxBase comboBox)
        {
            alertSequence += Singletons.EmbeddedBlob.ReadInt32(11372);

            string alertText = Singletons.Holder059.Call(
                Singletons.SelfInstanceHolder085.Invoke(Singletons.PairHolder42.Invoke(comboBox)),
                Singletons.ColumnNames.GetString(37208));

            Singletons.SharedHolder12.Invoke(Singletons.DefaultHolder84.Call(
                alertText,
                alertSequence,
                Singletons.EmbeddedBlob.ReadInt32(11376),
                Singletons.EmbeddedBlob.ReadInt32(11380),
                (eDesktopAlertColor)Singletons.EmbeddedBlob.ReadInt32(11384),
                (eAlertPosition)Singletons.EmbeddedBlob.ReadInt32(11388)));

            Singletons.PairHolder106.Invoke(comboBox);
        }

        private void ShowDateInputAlert(DateTimeInput dateInput)
        {
            alertSequence += Singletons.EmbeddedBlob.ReadInt32(11392);

            string alertText = Singletons.Holder059.Call(
                Singletons.SelfInstanceHolder085.Invoke(Singletons.PairHolder42.Invoke(dateInput)),
                Singletons.ColumnNames.GetString(37208));

            Singletons.SharedHolder12.Invoke(Singletons.DefaultHolder84.Call(
                alertText,
                alertSequence,
                Singletons.EmbeddedBlob.ReadInt32(11396),
                Singletons.EmbeddedBlob.ReadInt32(11400),
                (eDesktopAlertColor)Singletons.EmbeddedBlob.ReadInt32(11404),
                (eAlertPosition)Singletons.EmbeddedBlob.ReadInt32(11408)));

            Singletons.PairHolder106.Invoke(dateInput);
        }

        #region General Methods

        /// <summary>
        /// Each cast runs in order inside its own try. A sender of another type throws
        /// InvalidCastException, which the empty catch swallows. So only a matching cast writes
        /// cachedSelection, and when no cast matches, the previous value stays. The catches also
        /// swallow any exception from SelfInstanceHolder143 itself.
        /// </summary>
        private void CaptureSenderValue(object sender, EventArgs e)
        {
            try
            {
                cachedSelection = Singletons.SelfInstanceHolder143.Invoke((SwitchButton)sender);
            }
            catch { }

            try
            {
                cachedSelection = Singletons.SelfInstanceHolder143.Invoke((ButtonX)sender);
            }
            catch { }

            try
            {
                cachedSelection = Singletons.SelfInstanceHolder143.Invoke((ComboBoxBase)sender);
            }
            catch
            {

            }
        }

        #endregion

        private void OnVendorSelected(object sender, FFLEventArgs e)
        {
            // Set only by the catch below. It decides whether SubmitAcquisition runs after the
            // panels are restored.
            bool saveFailed = false;
            try
            {
                // The model is created before the event check, so it exists even on the
                // early-return path.
                Vendor_Model vendorModel = Singletons.DefaultHolder93.Call();

                if (!Singletons.InstanceHolder144.Invoke(e))
                {
                    Singletons.Holder125.Invoke(contentPanel);
                    Singletons.InstanceHolder96.Invoke(contentPanel, Singletons.EmbeddedBlob.ReadInt32(11412) != 0);
                    Singletons.InstanceHolder96.Invoke(progressSpinner, Singletons.EmbeddedBlob.ReadInt32(11416) != 0);
                    Singletons.SelfInstanceHolder050.Invoke(progressSpinner, Singletons.EmbeddedBlob.ReadInt32(11420) != 0);
                    Singletons.InstanceHolder96.Invoke(actionGroupPanel, Singletons.EmbeddedBlob.ReadInt32(11424) != 0);
                    // This early return skips SubmitAcquisition, as does a failed save below. When the
                    // event check fails, the panels are restored here and nothing is submitted.
                    return;
                }

                Singletons.InstanceHolder34.Invoke(fflNumberBox.vendor);

                // For an expired vendor, none of the filling or saving below runs. Control still
                // falls through to the panel restore and SubmitAcquisition.
                if (!fflNumberBox.Expired)
                {
                    Singletons.SharedHolder115.Invoke(nameTextBox,
                        Singletons.SharedHolder81.Invoke(
                            Singletons.SingletonHolder136.Invoke(
                                Singletons.SingletonHolder0072.Invoke(fflNumberBox.vendor))));
                    Singletons.SharedHolder115.Invoke(phoneTextBox, Singletons.Holder137.Invoke(fflNumberBox.vendor));
                    Singletons.SharedHolder115.Invoke(comboBoxCurrent, Singletons.SelfInstanceHolder101.Invoke(fflNumberBox.vendor));
                    Singletons.SharedHolder115.Invoke(categoryCombo2, Singletons.SelfInstanceHolder120.Invoke(fflNumberBox.vendor));
                    Singletons.InstanceHolder90.Invoke(issueDateInput, Singletons.InstanceHolder34.Invoke(fflNumberBox.vendor));
                    Singletons.InstanceHolder90.Invoke(expiryDateInput, Singletons.SingletonHolder015.Call());
                    Singletons.SharedHolder115.Invoke(licenseNumberBox, Singletons.InstanceHolder15.Invoke(fflNumberBox.vendor));

                    // This lookup uses the value read from fflNumberBox. The result decides,
                    // through knownVendor, whether the vendor is updated or inserted.
                    fflNumberBox.VendorID = Singletons.Holder079.Invoke(dataAccess, Singletons.ValidatorReader.Invoke(fflNumberBox));

                    int vendorId = Singletons.EmbeddedBlob.ReadInt32(11428);
                    bool knownVendor = fflNumberBox.VendorID > Singletons.EmbeddedBlob.ReadInt32(11432);

                    // A known vendor keeps its looked-up ID on the model. Otherwise the model gets
                    // the default vendorId read from EmbeddedBlob.
                    Singletons.SingletonHolder0232.Invoke(vendorModel, knownVendor ? fflNumberBox.VendorID : vendorId);
                    Singletons.SelfInstanceHolder013.Invoke(vendorModel, Singletons.VendorTypeValueReader.Invoke(fflNumberBox.vendor));
                    // The model is filled from the controls, not straight from
                    // fflNumberBox.vendor. Values placed in the controls above, plus
                    // addressTextBox2 as it stands, are what get saved.
                    Singletons.VendorNameWriter.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(nameTextBox));
                    Singletons.InstanceHolder113.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(addressTextBox2));
                    Singletons.TextSentinel.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(comboBoxCurrent));
                    Singletons.SelfInstanceHolder028.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(categoryCombo2));
                    Singletons.InstanceHolder139.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(phoneTextBox));
                    Singletons.SharedHolder60.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(licenseNumberBox));
                    Singletons.SelfInstanceHolder033.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(fflNumberBox));
                    Singletons.SingletonHolder023.Invoke(vendorModel, Singletons.InstanceHolder81.Invoke(issueDateInput));
                    Singletons.SingletonHolder113.Invoke(vendorModel, Singletons.SingletonHolder015.Call());

                    // In the known branch, vendorId takes the looked-up ID. In the insert branch,
                    // it is whatever SingletonHolder0642 returns. The lines below use this value,
                    // not fflNumberBox.VendorID.
                    if (knownVendor)
                    {
                        Singletons.SingletonHolder008.Invoke(dataAccess, vendorModel);
                        vendorId = fflNumberBox.VendorID;
                    }
                    else
                    {
                        Singletons.Holder068.Invoke(vendorModel, Singletons.EmbeddedBlob.ReadInt32(11436));
                        vendorId = Singletons.SingletonHolder0642.Invoke(dataAccess, vendorModel);
                    }

                    // VendorID is reset here, after vendorId has captured it. If this line moved
                    // above the save, the known branch would lose the ID.
                    fflNumberBox.VendorID = Singletons.EmbeddedBlob.ReadInt32(11440);
                    Singletons.SharedHolder115.Invoke(fflNumberBox, Singletons.SharedHolder128.Invoke(vendorModel));

                    // Holder024 runs between two SelfInstanceHolder070 calls with separate
                    // EmbeddedBlob flags, so the state set by the first call is in place only
                    // while Holder024 runs.
                    Singletons.SelfInstanceHolder070.Invoke(firearmCombo2, Singletons.EmbeddedBlob.ReadInt32(11444) != 0);
                    Singletons.Holder024.Invoke(firearmCombo2);
                    Singletons.SelfInstanceHolder070.Invoke(firearmCombo2, Singletons.EmbeddedBlob.ReadInt32(11448) != 0);

                    // The row search runs only when vendorId is above the EmbeddedBlob threshold.
                    // Otherwise configuredLimit keeps whatever value it held before.
                    if (vendorId > Singletons.EmbeddedBlob.ReadInt32(11452))
                    {
                        int rowPosition = Singletons.EmbeddedBlob.ReadInt32(11456);
                        IEnumerator rows = Singletons.SingletonHolder0682.Invoke(
                            Singletons.ComboDataSource.Invoke((DataTable)Singletons.SingletonHolder0122.Invoke(firearmCombo2)));
                        try
                        {
                            // This is a hand-written enumeration with its own disposal.
                            // rowPosition advances by a fixed step for each row passed over, and
                            // the loop stops at the first row whose named column converts to
                            // vendorId. A row whose conversion throws is skipped and still
                            // counted. If nothing matches, rowPosition ends past the last row.
                            while (Singletons.Holder143.Invoke(rows))
                            {
                                DataRow row = (DataRow)Singletons.SingletonHolder105.Invoke(rows);
                                try
                                {
                                    if (Singletons.Holder047.Call(Singletons.SingletonHolder1412.Invoke(row, Singletons.ColumnNames.GetString(2219))) == vendorId)
                                        break;
                                }
                                catch
                                {
                                }
                                rowPosition += Singletons.EmbeddedBlob.ReadInt32(11460);
                            }
                        }
                        finally
                        {
                            // The enumerator is disposed only when it implements IDisposable,
                            // which matches how foreach ends an enumeration.
                            IDisposable disposable = rows as IDisposable;
                            if (disposable != null)
                                Singletons.SharedHolder5.Invoke(disposable);
                        }
                        configuredLimit = rowPosition;
                    }

                    // This is applied even when the search was skipped, so the combo receives the
                    // earlier configuredLimit in that case.
                    Singletons.SelfInstanceHolder032.Invoke(firearmCombo2, configuredLimit);
                    Singletons.PairHolder106.Invoke(phoneTextBox);
                }
            }
            catch (Exception ex)
            {
                // The exception message is shown and the flag is set. The panel restore below
                // still runs, so the form does not stay in its busy state.
                saveFailed = true;
                MessageBox.Show(ex.Message);
            }

            // This restore is reached on success, on an expired vendor, and after a caught
            // exception. The early return above has its own copy of these steps.
            Singletons.Holder125.Invoke(contentPanel);
            Singletons.InstanceHolder96.Invoke(contentPanel, Singletons.EmbeddedBlob.ReadInt32(11464) != 0);
            Singletons.InstanceHolder96.Invoke(progressSpinner, Singletons.EmbeddedBlob.ReadInt32(11468) != 0);
            Singletons.SelfInstanceHolder050.Invoke(progressSpinner, Singletons.EmbeddedBlob.ReadInt32(11472) != 0);
            Singletons.InstanceHolder96.Invoke(actionGroupPanel, Singletons.EmbeddedBlob.ReadInt32(11476) != 0);

            if (saveFailed)
                return;

            // SubmitAcquisition runs only when no exception was caught. PairHolder106 on
            // serialNumberValidator is the last step.
            SubmitAcquisition();
            Singletons.PairHolder106.Invoke(serialNumberValidator);
        }
    }
}
