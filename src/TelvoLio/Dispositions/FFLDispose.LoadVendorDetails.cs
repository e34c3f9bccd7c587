/*
 * Event handlers for the FFLDispose control that reset vendor state, save a print-check setting,
 * reload detail data, load and save a vendor record, and build an invoice dialog from report rows.
 * The handlers share `dbConnection`, `codeValidator`, `vendorComboBox`, `LastLineNumber`,
 * `alertCounter` and the `ProgressIndicator` pair of calls. In `LoadVendorDetails` the text boxes
 * are filled before the save call reads them back, and the combo box is reloaded before its rows
 * are searched for the saved vendor id. `CreateQuickBooksInvoice` refreshes `reportTable`, joins
 * its row ids into one query, and raises one of three alerts from the dialog's flags.
 */
using System;
using System.Data;
using System.Windows.Forms;
using App.Payments.Receipts;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Core;
using TelvoLio.QBDispose;
using TelvoLio.Utility;

namespace TelvoLio.Dispositions
{
    public partial class FFLDispose : UserControl
    {
        #region Control Actions

        private void InitializeVendorState()
        {
            // `VendorID` is reset only when `Holder117.Call` returns true for the combo value and
            // the empty string; otherwise the previous id stays on `codeValidator`.
            if (Holder117.Call(ControlValueReader.Invoke(vendorComboBox), string.Empty))
            {
                codeValidator.VendorID = ConstantResolver.ReadInt32(26916);
            }
            // Each flag in this pair is a resolved constant compared with zero, and the same pair
            // of calls recurs in `ToggleProgress` and at the end of `LoadVendorDetails`.
            ControlEnabler.Invoke(ProgressIndicator, ConstantResolver.ReadInt32(26920) != 0);
            InstanceHolder006.Invoke(ProgressIndicator, ConstantResolver.ReadInt32(26924) != 0);
        }

        private void ToggleProgress()
        {
            ControlEnabler.Invoke(ProgressIndicator, ConstantResolver.ReadInt32(26928) != 0);
            InstanceHolder006.Invoke(ProgressIndicator, ConstantResolver.ReadInt32(26932) != 0);
        }

        private void SavePrintCheck(object sender, EventArgs e)
        {
            DBConnect connection = dbConnection;
            int optionsId = InvoiceOptions.Call();
            string settingName = DefaultValues.GetString(65120);
            // The switch state goes into a local because `InstanceHolder0472.Call` takes it by
            // ref.
            bool printCheck = Sentinel041.Invoke(PrintCheckSwitch);
            SingletonHolder090.Invoke(connection, optionsId, settingName, InstanceHolder0472.Call(ref printCheck));
            // `codeValidator.PrintCheck` is set only after `SingletonHolder090` returns, so an
            // exception there leaves it unchanged.
            codeValidator.PrintCheck = Sentinel041.Invoke(PrintCheckSwitch);
        }

        private void HandleItemsChanged(object sender, EventArgs e)
        {
            // `LoadDetailData` runs only when `CountRecords` is greater than the row count of
            // `resultTable`; `dateFilter` is updated in either case.
            if (CountRecords() > RowCounter.Invoke(TableRowsAccessor.Invoke(resultTable)))
            {
                LoadDetailData();
            }
            EmberOutpost.Invoke(dateFilter, DuneFactory.Call());
        }

        #endregion

        #region Customer Control

        private void LoadVendorDetails(object sender, FFLEventArgs e)
        {
            try
            {
                // When `InstanceHolder0712` returns false, the progress calls run and the method
                // returns here, so the final `NotesBox` call is skipped.
                if (!InstanceHolder0712.Invoke(e))
                {
                    ControlEnabler.Invoke(ProgressIndicator, ConstantResolver.ReadInt32(26936) != 0);
                    InstanceHolder006.Invoke(ProgressIndicator, ConstantResolver.ReadInt32(26940) != 0);
                    return;
                }

                SingletonHolder013.Invoke(codeValidator.vendor);

                // An expired validator skips all filling and saving but still reaches the progress
                // calls after the catch.
                if (!codeValidator.Expired)
                {
                    // The boxes are filled first because the save calls below read their values
                    // back through `ControlValueReader`, so the stored record matches what is
                    // shown.
                    TextSetter.Invoke(TextAddress, SelfHolder017.Invoke(SingletonHolder055.Invoke(SelfHolder137.Invoke(codeValidator.vendor))));
                    TextSetter.Invoke(TextReference, InstanceHolder1083.Invoke(codeValidator.vendor));
                    TextSetter.Invoke(TextTaxId, EmberMirror.Invoke(codeValidator.vendor));
                    TextSetter.Invoke(TextContact, SingletonHolder128.Invoke(codeValidator.vendor));
                    BirchWaypoint.Invoke(DueDateInput, SingletonHolder013.Invoke(codeValidator.vendor));
                    BirchWaypoint.Invoke(DateFrom, DuneFactory.Call());
                    TextSetter.Invoke(TextDescription, InstanceHolder030.Invoke(codeValidator.vendor));

                    // This `VendorID` is passed to `SingletonHolder094` and overwritten right
                    // after the save.
                    codeValidator.VendorID = InstanceHolder0762.Invoke(dbConnection, ControlValueReader.Invoke(codeValidator));

                    int vendorId = ConstantResolver.ReadInt32(26944);
                    // If `SingletonHolder094` throws, `AmberTunnel` is called with the same field
                    // values, no `VendorID` and one extra constant, and its result becomes
                    // `vendorId`. An exception from `AmberTunnel` goes to the outer catch, which
                    // skips the combo refresh.
                    try
                    {
                        vendorId = SingletonHolder094.Invoke(dbConnection, codeValidator.VendorID, AmberEmitter.Invoke(codeValidator.vendor),
                            ControlValueReader.Invoke(TextAddress), ControlValueReader.Invoke(CustomerCodeBox), ControlValueReader.Invoke(TextTaxId),
                            ControlValueReader.Invoke(TextContact), ControlValueReader.Invoke(TextReference), ControlValueReader.Invoke(TextDescription),
                            ControlValueReader.Invoke(codeValidator), DateValueAccessor.Invoke(DueDateInput), DuneFactory.Call());
                    }
                    catch
                    {
                        vendorId = AmberTunnel.Invoke(dbConnection, AmberEmitter.Invoke(codeValidator.vendor),
                            ControlValueReader.Invoke(TextAddress), ControlValueReader.Invoke(CustomerCodeBox), ControlValueReader.Invoke(TextTaxId),
                            ControlValueReader.Invoke(TextContact), ControlValueReader.Invoke(TextReference), ControlValueReader.Invoke(TextDescription),
                            ControlValueReader.Invoke(codeValidator), DateValueAccessor.Invoke(DueDateInput), DuneFactory.Call(), ConstantResolver.ReadInt32(26948));
                    }

                    // After the save the returned id lives only in the local `vendorId`.
                    codeValidator.VendorID = ConstantResolver.ReadInt32(26952);

                    // The reload by `Holder050` sits between two `ResourceToken25` calls, each
                    // given its own constant flag.
                    ResourceToken25.Invoke(vendorComboBox, ConstantResolver.ReadInt32(26956) != 0);
                    Holder050.Invoke(vendorComboBox);
                    ResourceToken25.Invoke(vendorComboBox, ConstantResolver.ReadInt32(26960) != 0);

                    // When `vendorId` does not exceed the threshold, `LastLineNumber` keeps its
                    // earlier value and that line is reselected below.
                    if (vendorId > ConstantResolver.ReadInt32(26964))
                    {
                        int lineNumber = ConstantResolver.ReadInt32(26968);
                        // Each row before the match adds one step to `lineNumber`, so a match in
                        // the third row gives the start value plus two steps. With no match the
                        // result is the start plus one step per row. A row whose conversion throws
                        // is still counted.
                        foreach (DataRow row in TableRowsAccessor.Invoke((DataTable)InstanceHolder0562.Invoke(vendorComboBox)))
                        {
                            try
                            {
                                if (DialogInfoFactory.Call(RowValueGetter.Invoke(row, DefaultValues.GetString(2289))) == vendorId)
                                {
                                    // The break comes before the increment, so the matching row
                                    // itself adds no step.
                                    break;
                                }
                            }
                            catch
                            {
                            }
                            lineNumber += ConstantResolver.ReadInt32(26972);
                        }
                        LastLineNumber = lineNumber;
                    }

                    // The reselect uses the field, which holds either the new position or the one
                    // kept from an earlier load.
                    Sentinel141.Invoke(vendorComboBox, LastLineNumber);
                    Holder131.Invoke(NotesBox);
                }
            }
            catch
            {
            }

            // These calls run after success, after an expired validator, or after a swallowed
            // exception, but not after the early return.
            ControlEnabler.Invoke(ProgressIndicator, ConstantResolver.ReadInt32(26976) != 0);
            InstanceHolder006.Invoke(ProgressIndicator, ConstantResolver.ReadInt32(26980) != 0);
            Holder131.Invoke(NotesBox);
        }

        #endregion

        private void CreateQuickBooksInvoice(object sender, EventArgs e)
        {
            // The result of `Holder117` becomes 1 or 0 and is compared, unsigned, with a constant.
            // The flag can be true only when that result is 1 and the constant is zero. `sender as
            // ButtonX` yields null for any other sender type.
            bool buttonMatches = (uint)(Holder117.Call(CellValueConverter.Invoke(Holder103.Invoke(sender as ButtonX)), DefaultValues.GetString(36295)) ? 1 : 0) > (uint)ConstantResolver.ReadInt32(26984);

            SessionGuard.Call(ActiveUser.Call());

            // When `OfflineMode.Call` returns false, an alert is shown and the method returns
            // before any table or query work.
            if (!OfflineMode.Call())
            {
                // `alertCounter` is raised before every alert in this method and passed to
                // `AlertFactory`, so each alert gets a new value.
                alertCounter += ConstantResolver.ReadInt32(26988);
                string offlineText = ReceiptTextFormatter.Call(DefaultValues.GetString(52920), DefaultValues.GetString(52939), DefaultValues.GetString(53016), CompanyInfo.Call());
                AlertDisplay.Invoke(AlertFactory.Call(offlineText, alertCounter, ConstantResolver.ReadInt32(26992), ConstantResolver.ReadInt32(26996),
                    (eDesktopAlertColor)ConstantResolver.ReadInt32(27000), (eAlertPosition)ConstantResolver.ReadInt32(27004)));
                return;
            }

            // The refresh comes first so the ids are read from current rows.
            RefreshReportTable();

            string idList = string.Empty;
            // The row at index 0 starts `idList`; each later id is formatted with a separator
            // string and appended through `DuneHatch`. For ids a, b and c the list grows from a to
            // a plus b to a plus b plus c. An empty table leaves `idList` empty for the query.
            for (int index = ConstantResolver.ReadInt32(27008); index < RowCounter.Invoke(TableRowsAccessor.Invoke(reportTable)); index += ConstantResolver.ReadInt32(27012))
            {
                string rowId = CellValueConverter.Invoke(RowValueGetter.Invoke(RowIndexer.Invoke(TableRowsAccessor.Invoke(reportTable), index), DefaultValues.GetString(2289)));
                if (index == 0)
                {
                    idList = rowId;
                }
                else
                {
                    idList = DuneHatch.Call(idList, InstanceHolder1023.Call(DefaultValues.GetString(14484), rowId));
                }
            }

            DataTable invoiceData = QueryExecutor.Invoke(dbConnection, InstanceHolder1023.Call(DefaultValues.GetString(76201), idList),
                ConstantResolver.ReadInt32(27016), ConstantResolver.ReadInt32(27020), "", "", "", ConstantResolver.ReadInt32(27024) != 0);

            // The using block disposes the dialog on each of its three exits.
            using (QBFFLInvoice qBFFLInvoice = InstanceHolder0104.Call(invoiceData, QbLinesTable, InvoiceOptions.Call(), buttonMatches))
            {
                DialogPresenter.Invoke(qBFFLInvoice);

                // After `DialogPresenter` returns, `genInvoice` and `qbSuccess` choose one of
                // three alerts, and each alert includes the dialog's customer value.
                if (qBFFLInvoice.genInvoice)
                {
                    if (qBFFLInvoice.qbSuccess)
                    {
                        string text = AlertMessageFormatter.Call(DefaultValues.GetString(53960), ControlValueReader.Invoke(qBFFLInvoice.comboBoxCustomer), CompanyInfo.Call());
                        alertCounter += ConstantResolver.ReadInt32(27028);
                        AlertDisplay.Invoke(AlertFactory.Call(text, alertCounter, ConstantResolver.ReadInt32(27032), ConstantResolver.ReadInt32(27036),
                            (eDesktopAlertColor)ConstantResolver.ReadInt32(27040), (eAlertPosition)ConstantResolver.ReadInt32(27044)));

                        // This record with `currentId` is written only on success, and always
                        // before `ResetForm`.
                        InstanceHolder1244.Invoke(dbConnection, DefaultValues.GetString(53386), ConstantResolver.ReadInt32(27048), currentId, "", "", "");

                        ResetForm();
                        return;
                    }

                    string text2 = AlertMessageFormatter.Call(DefaultValues.GetString(54124), ControlValueReader.Invoke(qBFFLInvoice.comboBoxCustomer), CompanyInfo.Call());
                    alertCounter += ConstantResolver.ReadInt32(27052);
                    AlertDisplay.Invoke(AlertFactory.Call(text2, alertCounter, ConstantResolver.ReadInt32(27056), ConstantResolver.ReadInt32(27060),
                        (eDesktopAlertColor)ConstantResolver.ReadInt32(27064), (eAlertPosition)ConstantResolver.ReadInt32(27068)));
                    return;
                }

                string text3 = AlertMessageFormatter.Call(DefaultValues.GetString(54316), ControlValueReader.Invoke(qBFFLInvoice.comboBoxCustomer), CompanyInfo.Call());
                alertCounter += ConstantResolver.ReadInt32(27072);
                AlertDisplay.Invoke(AlertFactory.Call(text3, alertCounter, ConstantResolver.ReadInt32(27076), ConstantResolver.ReadInt32(27080),
                    (eDesktopAlertColor)ConstantResolver.ReadInt32(27084), (eAlertPosition)ConstantResolver.ReadInt32(27088)));
            }
        }
    }
}
