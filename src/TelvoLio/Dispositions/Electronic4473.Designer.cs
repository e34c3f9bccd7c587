using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    public partial class Electronic4473 : System.Windows.Forms.UserControl
    {
        private bool CaptureSignatures()
        {
            if (!InstanceHolder0192.Get())
            {
                if (InstanceHolder0504.Get())
                {
                    runningTotal += ConstantResolver.ReadInt32(18204);
                    AlertDisplay.Invoke(AlertFactory.Get(DefaultValues.ReadString(54506), runningTotal, ConstantResolver.ReadInt32(18208), ConstantResolver.ReadInt32(18212), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ConstantResolver.ReadInt32(18216), (DevComponents.DotNetBar.Controls.eAlertPosition)ConstantResolver.ReadInt32(18220)));
                    return ConstantResolver.ReadInt32(18224) != 0;
                }
            }

            TelvoLio.Signing.CaptureSignature sigForm;
            if (InstanceHolder0192.Get())
            {
                if (InstanceHolder0504.Get())
                {
                    runningTotal += ConstantResolver.ReadInt32(18228);
                    AlertDisplay.Invoke(AlertFactory.Get(DefaultValues.ReadString(54654), runningTotal, ConstantResolver.ReadInt32(18232), ConstantResolver.ReadInt32(18236), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ConstantResolver.ReadInt32(18240), (DevComponents.DotNetBar.Controls.eAlertPosition)ConstantResolver.ReadInt32(18244)));

                    sigForm = Sentinel053.Get((TelvoLio.Signing.SignatureType)ConstantResolver.ReadInt32(18248), InstanceHolder140.Invoke(form4473), ConstantResolver.ReadInt32(18252) != 0);
                    try
                    {
                        DialogPresenter.Invoke(sigForm);
                        if (!sigForm.signatureCaptured)
                        {
                            runningTotal += ConstantResolver.ReadInt32(18256);
                            AlertDisplay.Invoke(AlertFactory.Get(DefaultValues.ReadString(54727), runningTotal, ConstantResolver.ReadInt32(18260), ConstantResolver.ReadInt32(18264), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ConstantResolver.ReadInt32(18268), (DevComponents.DotNetBar.Controls.eAlertPosition)ConstantResolver.ReadInt32(18272)));
                            return ConstantResolver.ReadInt32(18276) != 0;
                        }

                        runningTotal += ConstantResolver.ReadInt32(18280);
                        AlertDisplay.Invoke(AlertFactory.Get(DefaultValues.ReadString(54834), runningTotal, ConstantResolver.ReadInt32(18284), ConstantResolver.ReadInt32(18288), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ConstantResolver.ReadInt32(18292), (DevComponents.DotNetBar.Controls.eAlertPosition)ConstantResolver.ReadInt32(18296)));
                    }
                    finally
                    {
                        if (sigForm != null)
                        {
                            ConnectionCloser.Invoke(sigForm);
                        }
                    }

                    sigForm = Sentinel053.Get((TelvoLio.Signing.SignatureType)ConstantResolver.ReadInt32(18300), InstanceHolder140.Invoke(form4473), ConstantResolver.ReadInt32(18304) != 0);
                    try
                    {
                        System.Windows.Forms.DialogResult dialogResult = DialogPresenter.Invoke(sigForm);
                        if (!sigForm.signatureCaptured)
                        {
                            runningTotal += ConstantResolver.ReadInt32(18308);
                            AlertDisplay.Invoke(AlertFactory.Get(DefaultValues.ReadString(54911), runningTotal, ConstantResolver.ReadInt32(18312), ConstantResolver.ReadInt32(18316), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ConstantResolver.ReadInt32(18320), (DevComponents.DotNetBar.Controls.eAlertPosition)ConstantResolver.ReadInt32(18324)));
                            return ConstantResolver.ReadInt32(18328) != 0;
                        }

                        runningTotal += ConstantResolver.ReadInt32(18332);
                        AlertDisplay.Invoke(AlertFactory.Get(DefaultValues.ReadString(55020), runningTotal, ConstantResolver.ReadInt32(18336), ConstantResolver.ReadInt32(18340), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ConstantResolver.ReadInt32(18344), (DevComponents.DotNetBar.Controls.eAlertPosition)ConstantResolver.ReadInt32(18348)));
                    }
                    finally
                    {
                        if (sigForm != null)
                        {
                            ConnectionCloser.Invoke(sigForm);
                        }
                    }
                }
            }

            InstanceHolder0622.Invoke(form4473, DateValueAccessor.Invoke(dateInput));
            SingletonHolder060.Invoke(form4473, DateValueAccessor.Invoke(dateInput));
            return ConstantResolver.ReadInt32(18352) != 0;
        }

        private void OnGridCellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (CellIndexAccessor.Invoke(e) == ConstantResolver.ReadInt32(18356))
            {
                return;
            }
            if (Sentinel070.Invoke((System.Windows.Forms.BindingSource)Holder083.Invoke(ResultsGrid)) == 0)
            {
                return;
            }

            EmberOutpost.Invoke(dateInput, DuneFactory.Get());
            ClearTransferFields();
            try
            {
                IsDirty = ConstantResolver.ReadInt32(18360) != 0;
                customerId = SingletonHolder131.Invoke(InstanceHolder1354.Invoke(InstanceHolder083.Invoke(ResultsGrid), ConstantResolver.ReadInt32(18364)));

                DataAccess dataAccess = DataAccessFactory.Get();
                try
                {
                    var selectedColumns = ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(ResultsGrid), customerId));
                    form4473 = InstanceHolder126.Invoke(dataAccess, (int)CellValueReader.Invoke(GridItemsReader.Invoke(selectedColumns, ConstantResolver.ReadInt32(18368))));
                }
                finally
                {
                    if (dataAccess != null)
                    {
                        ConnectionCloser.Invoke(dataAccess);
                    }
                }

                if (InstanceHolder128.Invoke(form4473) != null)
                {
                    System.DateTime formDate = Holder035.Invoke(form4473);
                    if (!EmptyChecker.Get(InstanceHolder0563.Get(ref formDate)))
                    {
                        BirchWaypoint.Invoke(dateInput, Holder035.Invoke(form4473));
                    }

                    SelfHolder092.Invoke(lastNameBox, ConstantResolver.ReadInt32(18372) != 0);
                    SelfHolder092.Invoke(firstNameBox, ConstantResolver.ReadInt32(18376) != 0);
                    SelfHolder092.Invoke(nameBox, ConstantResolver.ReadInt32(18380) != 0);
                    SelfHolder092.Invoke(birthDateBox, ConstantResolver.ReadInt32(18384) != 0);
                    SelfHolder092.Invoke(cityBox, ConstantResolver.ReadInt32(18388) != 0);
                    SelfHolder092.Invoke(phoneBox, ConstantResolver.ReadInt32(18392) != 0);
                    SelfHolder092.Invoke(emailBox, ConstantResolver.ReadInt32(18396) != 0);
                    SelfHolder092.Invoke(addressBox, ConstantResolver.ReadInt32(18400) != 0);
                    SelfHolder092.Invoke(manufacturerBox, ConstantResolver.ReadInt32(18404) != 0);

                    TextSetter.Invoke(lastNameBox, Holder051.Invoke(form4473));
                    TextSetter.Invoke(firstNameBox, DuneJournal.Invoke(form4473));
                    TextSetter.Invoke(nameBox, InstanceHolder128.Invoke(form4473));
                    TextSetter.Invoke(birthDateBox, InstanceHolder0102.Invoke(form4473));
                    TextSetter.Invoke(cityBox, Holder010.Invoke(form4473));
                    TextSetter.Invoke(emailBox, SelfHolder115.Invoke(form4473));
                    TextSetter.Invoke(manufacturerBox, InstanceHolder110.Invoke(form4473));
                    TextSetter.Invoke(phoneBox, InstanceHolder0592.Invoke(form4473));
                    TextSetter.Invoke(addressBox, InstanceHolder0262.Invoke(form4473));

                    if (EmptyChecker.Get(ControlValueReader.Invoke(lastNameBox))
                        || EmptyChecker.Get(ControlValueReader.Invoke(firstNameBox))
                        || EmptyChecker.Get(ControlValueReader.Invoke(nameBox))
                        || EmptyChecker.Get(ControlValueReader.Invoke(cityBox))
                        || EmptyChecker.Get(ControlValueReader.Invoke(emailBox))
                        || EmptyChecker.Get(ControlValueReader.Invoke(phoneBox))
                        || EmptyChecker.Get(ControlValueReader.Invoke(addressBox)))
                    {
                        runningTotal += ConstantResolver.ReadInt32(18408);
                        AlertDisplay.Invoke(AlertFactory.Get(DefaultValues.ReadString(47827), runningTotal, ConstantResolver.ReadInt32(18412), ConstantResolver.ReadInt32(18416), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ConstantResolver.ReadInt32(18420), (DevComponents.DotNetBar.Controls.eAlertPosition)ConstantResolver.ReadInt32(18424)));
                    }

                    var itemColumns = ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(ResultsGrid), customerId));
                    LoadFirearmItems((int)CellValueReader.Invoke(GridItemsReader.Invoke(itemColumns, ConstantResolver.ReadInt32(18428))));

                    DevComponents.DotNetBar.Controls.TextBoxX countBox = outputBox;
                    int firearmCount = SelfHolder025.Invoke(TempFirearms);
                    TextSetter.Invoke(countBox, ByRefHelper.Get(ref firearmCount));
                    BirchQuarry.Invoke(firearmsGrid);

                    if (!AmberHarbor.Get())
                    {
                        ControlEnabler.Invoke(actionPanel, ConstantResolver.ReadInt32(18432) != 0);
                        ButtonEnabler.Invoke(submitButton2, ConstantResolver.ReadInt32(18436) != 0);
                        Holder131.Invoke(submitButton2);
                    }
                    else
                    {
                        ControlEnabler.Invoke(actionPanel, ConstantResolver.ReadInt32(18440) != 0);
                        runningTotal += ConstantResolver.ReadInt32(18444);
                        AlertDisplay.Invoke(AlertFactory.Get(DefaultValues.ReadString(48011), runningTotal, ConstantResolver.ReadInt32(18448), ConstantResolver.ReadInt32(18452), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ConstantResolver.ReadInt32(18456), (DevComponents.DotNetBar.Controls.eAlertPosition)ConstantResolver.ReadInt32(18460)));
                    }

                    var addressColumns = ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(ResultsGrid), customerId));
                    SetAddressButtons(CobaltLantern.Get(CellValueReader.Invoke(FirstItemSelector.Invoke(addressColumns, DefaultValues.ReadString(48169)))));
                }
            }
            catch (System.Exception ex)
            {
                ControlEnabler.Invoke(actionPanel, false);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void OnGridCellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            BirchQuarry.Invoke(ResultsGrid);
            ResetForm();
        }
    }
}
