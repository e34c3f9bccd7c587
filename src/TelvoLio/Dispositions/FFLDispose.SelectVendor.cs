/*
 * Two handlers for a vendor combo box. SaveDisposition rewrites the typed vendor text when its
 * length equals one of several stored lengths. SelectVendor either shows a vendor dialog and
 * selects the combo row whose cell matches the dialog's FFL number box, or loads the vendor store
 * for typed text. Both handlers first compare the combo text with the string stored at key 31639.
 * VendorTextLength and VendorTextPart read the combo text again on every call, so each step sees
 * what the step before it changed.
 */
using DevComponents.DotNetBar;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;

    public partial class FFLDispose : System.Windows.Forms.UserControl
    {
        private void SaveDisposition(object sender, EventArgs e)
        {
            // This call runs outside the try, so an exception here reaches the caller instead of
            // being discarded.
            EmberOutpost.Invoke(dateFilter, DuneFactory.Call());
            try
            {
                if (CobaltJournal.Invoke(ControlValueReader.Invoke(vendorComboBox), DefaultValues.GetString(31639)))
                {
                    return;
                }

                if (Sentinel041.Invoke(activeSwitch))
                {
                    return;
                }

                // Each branch matches the text length against keyed lengths. The five calls run in
                // this order, and each one checks the length as it stands after the previous call
                // has run.
                if (InstanceHolder1282.Call())
                {
                    // ReformatVendorText uses seven keys four apart from its argument, so blocks
                    // 28 apart do not overlap. 25188 uses keys 25188 through 25212, and 25216
                    // begins the next block.
                    ReformatVendorText(25188);
                    ReformatVendorText(25216);
                    ReformatVendorText(25244);
                    ReformatVendorText(25272);
                    ReformatVendorText(25300);
                }
                else
                {
                    ReformatVendorText(25328);

                    // Key 25356 directly follows the 25328 block, which ends at 25352.
                    if (VendorTextLength() == ConstantResolver.ReadInt32(25356))
                    {
                        TextSetter.Invoke(vendorComboBox, DuneHatch.Call(VendorTextPart(25360, 25364), DefaultValues.GetString(69996)));
                    }
                }

                // This runs after every branch that did not return, using the text length after
                // any rewrite.
                SingletonHolder089.Invoke(vendorComboBox, VendorTextLength(), ConstantResolver.ReadInt32(25368));
            }
            catch
            {
            }
        }

        private int VendorTextLength()
        {
            return InstanceHolder055.Invoke(ControlValueReader.Invoke(vendorComboBox));
        }

        private string VendorTextPart(int startKey, int lengthKey)
        {
            return ConditionalSelector.Invoke(ControlValueReader.Invoke(vendorComboBox), ConstantResolver.ReadInt32(startKey), ConstantResolver.ReadInt32(lengthKey));
        }

        /// <summary>
        /// Does nothing unless the current length equals the value at firstKey. It then compares
        /// the part at firstKey+4/+8 with string 8253, and on a match it joins the parts at +12/+16
        /// and +20/+24 around that same string.
        /// </summary>
        private void ReformatVendorText(int firstKey)
        {
            if (VendorTextLength() != ConstantResolver.ReadInt32(firstKey))
            {
                return;
            }

            if (InstanceHolder0122.Call(VendorTextPart(firstKey + 4, firstKey + 8), DefaultValues.GetString(8253)))
            {
                TextSetter.Invoke(vendorComboBox, TextJoiner.Call(VendorTextPart(firstKey + 12, firstKey + 16), DefaultValues.GetString(8253), VendorTextPart(firstKey + 20, firstKey + 24)));
            }
        }

        private void SelectVendor(object sender, System.EventArgs e)
        {
            // Paired with the call at the end that uses key 25392, so these two calls bracket all
            // the work in between.
            ResourceToken25.Invoke(vendorComboBox, ConstantResolver.ReadInt32(25372) != 0);

            if (Holder117.Call(ControlValueReader.Invoke(vendorComboBox), DefaultValues.GetString(31639)))
            {
                TelvoLio.Vendors.VendorDialog vendorDialog = ResourceToken33.Call(InstanceHolder1282.Call(), Sentinel041.Invoke(PrintCheckSwitch), ConstantResolver.ReadInt32(25376) != 0);
                try
                {
                    // The form is reset before the dialog is shown, so any earlier entries are
                    // gone whatever the dialog returns.
                    ResetForm();
                    DialogPresenter.Invoke(vendorDialog);
                    Holder050.Invoke(vendorComboBox);
                    int vendorIndex = ConstantResolver.ReadInt32(25380);
                    bool found = false;
                    IEnumerator rowEnumerator = EnumeratorProvider.Invoke(TableRowsAccessor.Invoke((DataTable)InstanceHolder0562.Invoke(vendorComboBox)));
                    try
                    {
                        while (EnumeratorAdvancer.Invoke(rowEnumerator))
                        {
                            DataRow vendorRow = (DataRow)EnumeratorCurrent.Invoke(rowEnumerator);
                            // The step is added before each comparison, so after the k-th row
                            // (counting from one) the index is the start value at 25380 plus k
                            // times the step at 25384.
                            vendorIndex += ConstantResolver.ReadInt32(25384);
                            if (Holder117.Call(CellValueConverter.Invoke(RowValueGetter.Invoke(vendorRow, DefaultValues.GetString(44353))), ControlValueReader.Invoke(vendorDialog.textBoxFFLNumber)))
                            {
                                found = true;
                                break;
                            }
                        }
                    }
                    finally
                    {
                        // The enumerator is passed to ConnectionCloser only when it implements
                        // IDisposable, even if the loop throws.
                        IDisposable disposable = rowEnumerator as IDisposable;
                        if (disposable != null)
                        {
                            ConnectionCloser.Invoke(disposable);
                        }
                    }

                    if (vendorDialog.novendor)
                    {
                        // Focus goes to dateFilter first and then back to the combo box.
                        Sentinel141.Invoke(vendorComboBox, ConstantResolver.ReadInt32(25388));
                        Holder131.Invoke(dateFilter);
                        Holder131.Invoke(vendorComboBox);
                    }
                    else
                    {
                        // With no match the selection is reset as for "no vendor" instead of being
                        // set past the last row.
                        Sentinel141.Invoke(vendorComboBox, found ? vendorIndex : ConstantResolver.ReadInt32(25388));
                        // Focus moves to the notes only when LoadVendorStore returns true.
                        if (LoadVendorStore())
                        {
                            Holder131.Invoke(NotesBox);
                        }
                    }
                }
                finally
                {
                    // The dialog is passed to ConnectionCloser whether or not an exception left
                    // the block above.
                    if (vendorDialog != null)
                    {
                        ConnectionCloser.Invoke(vendorDialog);
                    }
                }
            }
            else if (InstanceHolder0122.Call(ControlValueReader.Invoke(vendorComboBox), string.Empty))
            {
                if (LoadVendorStore())
                {
                    Holder131.Invoke(NotesBox);
                }
            }

            ResourceToken25.Invoke(vendorComboBox, ConstantResolver.ReadInt32(25392) != 0);
        }
    }
}
