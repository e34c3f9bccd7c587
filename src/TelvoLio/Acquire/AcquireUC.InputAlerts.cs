using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Controls;
using Singletons;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.Acquire
{
    public partial class AcquireUC :  System.Windows.Forms.UserControl
    {
        private void UpdateAcquireDate(object sender, EventArgs e)
        {
            if (GridRowCounter.Invoke(firearmsGrid) > EmbeddedBlob.ReadInt32(21300))
            {
                var source = ComboDataSource.Invoke(SingletonHolder129.Call(this));
                SelfInstanceHolder134.Invoke(SharedHolder71.Invoke(source, EmbeddedBlob.ReadInt32(21304)), Singletons.ColumnNames.Get(24365), InstanceHolder81.Invoke(dateAcquire));
                SingletonHolder029.Invoke(dataAccess, SingletonHolder129.Call(this), acquireId);
            }
        }

        private void ShowAlert(TelvoLio.Controls.TextBoxBase textBox, string message = "")
        {
            alertSequence += EmbeddedBlob.ReadInt32(21308);
            var alertText = DefaultHolder119.Call(SelfInstanceHolder085.Invoke(PairHolder42.Invoke(textBox)), Singletons.ColumnNames.Get(37208), message);
            var alert = DefaultHolder84.Call(alertText, alertSequence, EmbeddedBlob.ReadInt32(21312), EmbeddedBlob.ReadInt32(21316), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)EmbeddedBlob.ReadInt32(21320), (DevComponents.DotNetBar.Controls.eAlertPosition)EmbeddedBlob.ReadInt32(21324));
            SharedHolder12.Invoke(alert);
            PairHolder106.Invoke(textBox);
        }

        private void ShowAlert(ComboBoxBase comboBox)
        {
            alertSequence += EmbeddedBlob.ReadInt32(21328);
            var alertText = Holder059.Call(SelfInstanceHolder085.Invoke(PairHolder42.Invoke(comboBox)), Singletons.ColumnNames.Get(37208));
            var alert = DefaultHolder84.Call(alertText, alertSequence, EmbeddedBlob.ReadInt32(21332), EmbeddedBlob.ReadInt32(21336), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)EmbeddedBlob.ReadInt32(21340), (DevComponents.DotNetBar.Controls.eAlertPosition)EmbeddedBlob.ReadInt32(21344));
            SharedHolder12.Invoke(alert);
            PairHolder106.Invoke(comboBox);
        }

        private void ShowAlert(DateTimeInput dateInput)
        {
            alertSequence += EmbeddedBlob.ReadInt32(21348);
            var alertText = Holder059.Call(SelfInstanceHolder085.Invoke(PairHolder42.Invoke(dateInput)), Singletons.ColumnNames.Get(37208));
            var alert = DefaultHolder84.Call(alertText, alertSequence, EmbeddedBlob.ReadInt32(21352), EmbeddedBlob.ReadInt32(21356), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)EmbeddedBlob.ReadInt32(21360), (DevComponents.DotNetBar.Controls.eAlertPosition)EmbeddedBlob.ReadInt32(21364));
            SharedHolder12.Invoke(alert);
            PairHolder106.Invoke(dateInput);
        }

        private void ReadControlName(object sender, EventArgs e)
        {
            try { controlName = SelfInstanceHolder143.Invoke((DevComponents.DotNetBar.Controls.SwitchButton)sender); } catch { }
            try { controlName = SelfInstanceHolder143.Invoke((DevComponents.DotNetBar.ButtonX)sender); } catch { }
            try { controlName = SelfInstanceHolder143.Invoke((ComboBoxBase)sender); } catch { }
        }
        
        private void LoadVendor(object sender, FFLEventArgs e)
        {
            bool loadFailed = false;
            try
            {
                TelvoLio.Models.Vendor_Model vendorModel = DefaultHolder93.Call();
                if (!InstanceHolder144.Invoke(e))
                {
                    Holder125.Invoke(detailsPanel2);
                    InstanceHolder96.Invoke(detailsPanel2, EmbeddedBlob.ReadInt32(21368) != 0);
                    InstanceHolder96.Invoke(progressIndicator, EmbeddedBlob.ReadInt32(21372) != 0);
                    SelfInstanceHolder050.Invoke(progressIndicator, EmbeddedBlob.ReadInt32(21376) != 0);
                    InstanceHolder96.Invoke(actionGroupPanel, EmbeddedBlob.ReadInt32(21380) != 0);
                    return;
                }

                DateTime today = InstanceHolder34.Invoke(fflNumberTextBox.vendor);
                if (!fflNumberTextBox.Expired)
                {
                    SharedHolder115.Invoke(errorTextBox, SharedHolder81.Invoke(SingletonHolder136.Invoke(SingletonHolder0072.Invoke(fflNumberTextBox.vendor))));
                    SharedHolder115.Invoke(firearmSerialTextBox, Holder137.Invoke(fflNumberTextBox.vendor));
                    SharedHolder115.Invoke(cboAction, SelfInstanceHolder101.Invoke(fflNumberTextBox.vendor));
                    SharedHolder115.Invoke(cboLicenseType, SelfInstanceHolder120.Invoke(fflNumberTextBox.vendor));
                    InstanceHolder90.Invoke(acquireDateInput, InstanceHolder34.Invoke(fflNumberTextBox.vendor));
                    InstanceHolder90.Invoke(currentDateInput, SingletonHolder015.Call());
                    SharedHolder115.Invoke(emailTextBox, InstanceHolder15.Invoke(fflNumberTextBox.vendor));
                    fflNumberTextBox.VendorID = Holder079.Invoke(dataAccess, Singletons.ValidatorReader.Invoke(fflNumberTextBox));
                    
                    int savedId = EmbeddedBlob.ReadInt32(21384);
                    if (fflNumberTextBox.VendorID > EmbeddedBlob.ReadInt32(21388))
                    {
                        SingletonHolder0232.Invoke(vendorModel, fflNumberTextBox.VendorID);
                        SelfInstanceHolder013.Invoke(vendorModel, VendorTypeValueReader.Invoke(fflNumberTextBox.vendor));
                        VendorNameWriter.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(errorTextBox));
                        InstanceHolder113.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(firearmModelTextBox));
                        TextSentinel.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(cboAction));
                        SelfInstanceHolder028.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(cboLicenseType));
                        InstanceHolder139.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(firearmSerialTextBox));
                        SharedHolder60.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(emailTextBox));
                        SelfInstanceHolder033.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(fflNumberTextBox));
                        SingletonHolder023.Invoke(vendorModel, InstanceHolder81.Invoke(acquireDateInput));
                        SingletonHolder113.Invoke(vendorModel, SingletonHolder015.Call());
                        SingletonHolder008.Invoke(dataAccess, vendorModel);
                        savedId = fflNumberTextBox.VendorID;
                    }
                    else
                    {
                        SingletonHolder0232.Invoke(vendorModel, savedId);
                        SelfInstanceHolder013.Invoke(vendorModel, VendorTypeValueReader.Invoke(fflNumberTextBox.vendor));
                        VendorNameWriter.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(errorTextBox));
                        InstanceHolder113.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(firearmModelTextBox));
                        TextSentinel.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(cboAction));
                        SelfInstanceHolder028.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(cboLicenseType));
                        InstanceHolder139.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(firearmSerialTextBox));
                        SharedHolder60.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(emailTextBox));
                        SelfInstanceHolder033.Invoke(vendorModel, Singletons.ValidatorReader.Invoke(fflNumberTextBox));
                        SingletonHolder023.Invoke(vendorModel, InstanceHolder81.Invoke(acquireDateInput));
                        SingletonHolder113.Invoke(vendorModel, SingletonHolder015.Call());
                        Holder068.Invoke(vendorModel, EmbeddedBlob.ReadInt32(21392));
                        savedId = SingletonHolder0642.Invoke(dataAccess, vendorModel);
                    }

                    fflNumberTextBox.VendorID = EmbeddedBlob.ReadInt32(21396);
                    SharedHolder115.Invoke(fflNumberTextBox, SharedHolder128.Invoke(vendorModel));
                    SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(21400) != 0);
                    Holder024.Invoke(firearmCombo);
                    SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(21404) != 0);

                    if (savedId > EmbeddedBlob.ReadInt32(21408))
                    {
                        int rowIndex = EmbeddedBlob.ReadInt32(21412);
                        DataTable firearms = (DataTable)SingletonHolder0122.Invoke(firearmCombo);
                        IEnumerator rows = SingletonHolder0682.Invoke(ComboDataSource.Invoke(firearms));
                        try
                        {
                            while (Holder143.Invoke(rows))
                            {
                                DataRow row = (DataRow)SingletonHolder105.Invoke(rows);
                                try
                                {
                                    if (Holder047.Call(SingletonHolder1412.Invoke(row, Singletons.ColumnNames.Get(2219))) == savedId)
                                        break;
                                }
                                catch { }
                                rowIndex += EmbeddedBlob.ReadInt32(21416);
                            }
                        }
                        finally
                        {
                            IDisposable disposable = rows as IDisposable;
                            if (disposable != null)
                                SharedHolder5.Invoke(disposable);
                        }
                        firearmId = rowIndex;
                    }

                    SelfInstanceHolder032.Invoke(firearmCombo, firearmId);
                    PairHolder106.Invoke(firearmSerialTextBox);
                }
            }
            catch (Exception ex)
            {
                loadFailed = true;
                MessageBox.Show(ex.Message);
            }

            Holder125.Invoke(detailsPanel2);
            InstanceHolder96.Invoke(detailsPanel2, EmbeddedBlob.ReadInt32(21420) != 0);
            InstanceHolder96.Invoke(progressIndicator, EmbeddedBlob.ReadInt32(21424) != 0);
            SelfInstanceHolder050.Invoke(progressIndicator, EmbeddedBlob.ReadInt32(21428) != 0);
            InstanceHolder96.Invoke(actionGroupPanel, EmbeddedBlob.ReadInt32(21432) != 0);
            if (!loadFailed)
                SaveAcquisition();
            bool serialFocused = PairHolder106.Invoke(serialNumberValidator);
        }
    }
}
