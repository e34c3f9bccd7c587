/*
 * Event handlers for the seller and venue fields of the form. A seller change reconciles
 * birthDayBox: it clears or rewrites the box's text, raises a counted desktop alert and syncs the
 * box's selection. Leaving a required field refreshes one of three boxes. Picking one special
 * entry in buyerStateComboBox opens an EventDialog, reloads the combo, and selects the row that
 * matches the venue the dialog returns. The alertShown flag gates the seller logic, alertCount
 * grows with each alert, and a venue change finishes by calling RefreshSummary.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : OfficeForm
    {
        #region Events


        #region Seller

        /// <summary>
        /// Parses birthDayBox's text as an integer and compares it against two fixed values. For
        /// each match whose lookup row is non-empty, it clears or replaces the text and shows an
        /// alert.
        /// </summary>
        private void HandleSellerChanged(object sender, EventArgs e)
        {
            if (Helpers.ControlChecker.IsNull(baseComboBox))
                return;

            // Until alertShown is set, the box is only emptied and none of the alert or selection
            // logic runs.
            if (!alertShown)
            {
                Helpers.TextSetter.SetText(birthDayBox, "");
                return;
            }

            // Each of the two blocks re-reads birthDayBox, so if this block clears the text, the
            // second test sees the new text rather than the original value.
            if (Helpers.IntConverter.ToInt(Helpers.ControlText.GetText(birthDayBox)) == Helpers.IntConstants.Get(31048))
            {
                if (!Helpers.BoolNegator.IsNullOrEmpty(Helpers.ArrayUtil.ToString(Helpers.ComboItemLookup.GetRow(Helpers.ControlText.GetText(birthDayBox), Helpers.IntConstants.Get(31052), Helpers.IntConstants.Get(31056)))) && alertShown)
                {
                    Helpers.TextSetter.SetText(birthDayBox, "");
                    // alertCount accumulates across calls and is passed to the alert, so each
                    // alert carries the running count.
                    alertCount += Helpers.IntConstants.Get(31060);

                    Helpers.AlertShower.Show(Helpers.AlertFactory.Create(Helpers.StringResources.GetString(69953), alertCount, Helpers.IntConstants.Get(31064), Helpers.IntConstants.Get(31068), (eDesktopAlertColor)Helpers.IntConstants.Get(31072), (eAlertPosition)Helpers.IntConstants.Get(31076)));
                }
            }

            if (Helpers.IntConverter.ToInt(Helpers.ControlText.GetText(birthDayBox)) == Helpers.IntConstants.Get(31080))
            {
                if (!Helpers.BoolNegator.IsNullOrEmpty(Helpers.ArrayUtil.ToString(Helpers.ComboItemLookup.GetRow(Helpers.ControlText.GetText(birthDayBox), Helpers.IntConstants.Get(31084), Helpers.IntConstants.Get(31088)))) && alertShown)
                {
                    // Unlike the first block, this one replaces the text with the looked-up row
                    // value instead of clearing it.
                    Helpers.TextSetter.SetText(birthDayBox, Helpers.ComboItemLookup.GetRow(Helpers.ControlText.GetText(birthDayBox), Helpers.IntConstants.Get(31092), Helpers.IntConstants.Get(31096)));
                    alertCount += Helpers.IntConstants.Get(31100);

                    Helpers.AlertShower.Show(Helpers.AlertFactory.Create(Helpers.StringResources.GetString(69953), alertCount, Helpers.IntConstants.Get(31104), Helpers.IntConstants.Get(31108), (eDesktopAlertColor)Helpers.IntConstants.Get(31112), (eAlertPosition)Helpers.IntConstants.Get(31116)));
                }
            }

            // Runs on every path past the alertShown check and syncs the combo selection to
            // whatever integer the box now holds.
            Helpers.ComboRefresher.SetSelection(birthDayBox, Helpers.IntConverter.ToInt(Helpers.ControlText.GetText(birthDayBox)));
        }

        /// <summary>
        /// When the hosted control's name matches both resource names, exactly one box is
        /// refreshed. That is addressBox2 if it is empty, otherwise birthMonthBox when alertShown
        /// is set, otherwise buyerIdIssuerTextBox.
        /// </summary>
        private void HandleRequiredFieldLeave(object sender, EventArgs e)
        {
            // Without a containing form there is nothing to check, so the handler does nothing.
            Control form = Helpers.FormFinder.FindForm(this);
            if (form == null)
                return;

            if (Helpers.StringComparer.Matches(Helpers.ControlName.GetValue(Helpers.ControlHost.GetControl(form)), Helpers.StringResources.GetString(13307)))
            {
                if (Helpers.StringComparer.Matches(Helpers.ControlName.GetValue(Helpers.ControlHost.GetControl(form)), Helpers.StringResources.GetString(13083)))
                {
                    if (Helpers.StringEquality.Equals(Helpers.ControlText.GetText(addressBox2), string.Empty))
                    {
                        Helpers.ComboHasSelection.Refresh(addressBox2);
                        return;
                    }

                    if (alertShown)
                    {
                        Helpers.ComboHasSelection.Refresh(birthMonthBox);
                        return;
                    }

                    Helpers.ComboHasSelection.Refresh(buyerIdIssuerTextBox);
                }
            }
        }

        #endregion

        #region Venue

        private void HandleVenueChanged(object sender, EventArgs e)
        {
            if (Helpers.ControlChecker.IsNull(buyerStateComboBox))
                Helpers.ComboClearer.SetIndex(buyerStateComboBox, Helpers.IntConstants.Get(31120));

            // Only this one entry opens the dialog; any other selection goes straight to
            // RefreshSummary.
            if (Helpers.StringEquality.Equals(Helpers.ControlText.GetText(buyerStateComboBox), Helpers.StringResources.GetString(33477)))
            {
                // The combo's location is kept in dialogLocation and handed to the dialog as
                // FormPoint, so the dialog is placed at the combo.
                dialogLocation = Helpers.PointLookup.GetPoint(buyerStateComboBox, Point.Empty);

                EventDialog dialog = Helpers.EventDialogFactory.Create();
                try
                {
                    dialog.FormPoint = dialogLocation;
                    dialog.myParent = Helpers.StringResources.GetString(33503);

                    Helpers.DialogLauncher.Show(dialog);

                    // The combo's enabled state is set before and after the refresh, so the reload
                    // happens between the two SetState calls.
                    Helpers.ComboEnabler.SetState(buyerStateComboBox, Helpers.IntConstants.Get(31124) != 0);

                    Helpers.ComboRefresh.Refresh(buyerStateComboBox);

                    Helpers.ComboEnabler.SetState(buyerStateComboBox, Helpers.IntConstants.Get(31128) != 0);

                    // count tracks the combo index of the current row and advances by a fixed step
                    // on every row passed, matched or flagged. If the third row matches, the index
                    // becomes the start value plus the steps of the two rows before it.
                    int count = Helpers.IntConstants.Get(31132);

                    IEnumerator enumerator = Helpers.DataEnumerator.GetEnumerator(Helpers.TableAccessor.GetRows(buyerStateComboBox.ComboDataDT));
                    try
                    {
                        while (Helpers.EnumeratorMoveNext.MoveNext(enumerator))
                        {
                            DataRow dataRow = (DataRow)Helpers.EnumeratorCurrent.GetCurrent(enumerator);

                            // Rows whose flag column is true are only counted and are never
                            // compared to the dialog's newVenue.
                            if (Helpers.BoolCheck.IsTrue(Helpers.FieldAccessor.GetValue(Helpers.RowAccessor2.GetItem(dataRow, Helpers.StringResources.GetString(2289)))))
                                count += Helpers.IntConstants.Get(31136);
                            else
                            {
                                if (Helpers.StringEquality.Equals(Helpers.FieldAccessor.GetValue(Helpers.RowAccessor2.GetItem(dataRow, Helpers.StringResources.GetString(33516))), dialog.newVenue))
                                {
                                    // Stops at the first row whose venue column equals
                                    // dialog.newVenue. If no row matches, no index is set here.
                                    Helpers.ComboClearer.SetIndex(buyerStateComboBox, count);

                                    break;
                                }
                                else
                                    count += Helpers.IntConstants.Get(31140);
                            }
                        }
                    }
                    finally
                    {
                        (enumerator as IDisposable)?.Dispose();
                    }
                }
                finally
                {
                    // The dialog is disposed even when the refresh or the row scan throws.
                    dialog?.Dispose();
                }
            }

            // Runs for every venue change that gets this far, whether or not the dialog was shown.
            RefreshSummary();
        }

        /// <summary>
        /// Fills checkReferenceTextBox and buyerCityTextBox from the row of the combo's data table
        /// that the combo's current index picks.
        /// </summary>
        private void RefreshSummary()
        {
            // Any exception is swallowed, leaving the boxes with whatever had been set before it
            // occurred.
            try
            {
                var selectedRow = Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(buyerStateComboBox.ComboDataDT), Helpers.ColumnNameLookup.GetIndex(buyerStateComboBox));

                Helpers.TextSetter.SetText(checkReferenceTextBox, Helpers.FieldAccessor.GetValue(Helpers.RowAccessor2.GetItem(selectedRow, Helpers.StringResources.GetString(2289))));
                // The box gets two columns of the row joined by a resource separator through
                // MessageFormatter.
                Helpers.TextSetter.SetText(buyerCityTextBox, Helpers.MessageFormatter.Format(Helpers.FieldAccessor.GetValue(Helpers.RowAccessor2.GetItem(selectedRow, Helpers.StringResources.GetString(33739))), Helpers.StringResources.GetString(1269), Helpers.FieldAccessor.GetValue(Helpers.RowAccessor2.GetItem(selectedRow, Helpers.StringResources.GetString(33758)))));

                // When the joined text equals one specific resource value, the box is cleared
                // instead of showing it.
                if (Helpers.StringEquality.Equals(Helpers.ControlName.GetValue(Helpers.ControlText.GetText(buyerCityTextBox)), Helpers.StringResources.GetString(70151)))
                    Helpers.TextSetter.SetText(buyerCityTextBox, string.Empty);
            }
            catch
            {
            }
        }

        #endregion


        #endregion
    }
}
