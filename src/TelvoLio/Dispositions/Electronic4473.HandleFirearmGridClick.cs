/*
 * Handles mouse events on the results grid for an electronic 4473 disposition. A click on a row
 * loads the linked form record and fills the buyer fields from it. It then loads that record's
 * firearms into firearmsGrid and sets up the action panel and submit button. A mouse-down on the
 * same grid works out which context-menu items to show or enable. The click handler relies on
 * ClearTransferFields running before any field is filled. It also relies on LoadFirearmItems
 * replacing TempFirearms before the count is shown.
 */
using App.Payments.Receipts;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Controls;
using TelvoLio.Models;
using TelvoLio.Utility;
using System;
using System.Windows.Forms;
namespace TelvoLio.Dispositions
{
    public partial class Electronic4473 : UserControl
    {
        private void HandleFirearmGridClick(object sender, MouseEventArgs e)
        {
            // Do nothing when the value read from the grid's BindingSource is zero. Otherwise the
            // row lookups below would run against an empty source.
            if (Sentinel070.Invoke((BindingSource)Holder083.Invoke(ResultsGrid)) == 0)
            {
                return;
            }

            // Reset the date picker first so that a record with no usable date does not keep the
            // previous row's date.
            EmberOutpost.Invoke(dateInput, DuneFactory.Call());
            ClearTransferFields();

            try
            {
                IsDirty = ConstantResolver.ReadInt32(16000) != 0;
                // The value stored in customerId is passed to GridSelectionWrapper in this and
                // every later row lookup in this handler. If it changes here, the form record, the
                // firearm list and the address buttons all come from whichever entry it selects.
                customerId = SingletonHolder131.Invoke(InstanceHolder1354.Invoke(InstanceHolder083.Invoke(ResultsGrid), ConstantResolver.ReadInt32(16004)));
                // The DataAccess is disposed when this block ends. So form4473 must stay usable
                // without it for all the reads below.
                using (DataAccess dataAccess = DataAccessFactory.Call())
                {
                    form4473 = InstanceHolder126.Invoke(dataAccess, (int)CellValueReader.Invoke(GridItemsReader.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(ResultsGrid), customerId)), ConstantResolver.ReadInt32(16008))));
                }

                // Every field, the firearm list and the action panel are updated only when this
                // member of the loaded record is non-null. If it is null, the fields stay cleared
                // and the old firearm list stays on screen.
                if (InstanceHolder128.Invoke(form4473) != null)
                {
                    DateTime delDate = Holder035.Invoke(form4473);
                    // delDate is passed by reference. The picker is set only when the checked
                    // result is not empty; otherwise it keeps the value set at the top of the
                    // handler.
                    if (!EmptyChecker.Call(InstanceHolder0563.Call(ref delDate)))
                    {
                        BirchWaypoint.Invoke(dateInput, Holder035.Invoke(form4473));
                    }

                    SelfHolder092.Invoke(lastNameBox, ConstantResolver.ReadInt32(16012) != 0);
                    SelfHolder092.Invoke(firstNameBox, ConstantResolver.ReadInt32(16016) != 0);
                    SelfHolder092.Invoke(nameBox, ConstantResolver.ReadInt32(16020) != 0);
                    SelfHolder092.Invoke(birthDateBox, ConstantResolver.ReadInt32(16024) != 0);
                    SelfHolder092.Invoke(cityBox, ConstantResolver.ReadInt32(16028) != 0);
                    SelfHolder092.Invoke(phoneBox, ConstantResolver.ReadInt32(16032) != 0);
                    SelfHolder092.Invoke(emailBox, ConstantResolver.ReadInt32(16036) != 0);
                    SelfHolder092.Invoke(addressBox, ConstantResolver.ReadInt32(16040) != 0);
                    SelfHolder092.Invoke(manufacturerBox, ConstantResolver.ReadInt32(16044) != 0);
                    TextSetter.Invoke(lastNameBox, Holder051.Invoke(form4473));
                    TextSetter.Invoke(firstNameBox, DuneJournal.Invoke(form4473));
                    TextSetter.Invoke(nameBox, InstanceHolder128.Invoke(form4473));
                    TextSetter.Invoke(birthDateBox, InstanceHolder0102.Invoke(form4473));
                    TextSetter.Invoke(cityBox, Holder010.Invoke(form4473));
                    TextSetter.Invoke(emailBox, SelfHolder115.Invoke(form4473));
                    TextSetter.Invoke(manufacturerBox, InstanceHolder110.Invoke(form4473));
                    TextSetter.Invoke(phoneBox, InstanceHolder0592.Invoke(form4473));
                    TextSetter.Invoke(addressBox, InstanceHolder0262.Invoke(form4473));
                    // Birth date and manufacturer are not part of this check. Only the other seven
                    // boxes trigger the alert when one of them is empty.
                    if (EmptyChecker.Call(ControlValueReader.Invoke(lastNameBox)) || EmptyChecker.Call(ControlValueReader.Invoke(firstNameBox)) || EmptyChecker.Call(ControlValueReader.Invoke(nameBox)) || EmptyChecker.Call(ControlValueReader.Invoke(cityBox)) || EmptyChecker.Call(ControlValueReader.Invoke(emailBox)) || EmptyChecker.Call(ControlValueReader.Invoke(phoneBox)) || EmptyChecker.Call(ControlValueReader.Invoke(addressBox)))
                    {
                        // runningTotal is a field, so it keeps growing across clicks. Each alert
                        // receives the total reached so far, not a fresh value.
                        runningTotal += ConstantResolver.ReadInt32(16048);
                        AlertDisplay.Invoke(AlertFactory.Call(DefaultValues.GetString(47827), runningTotal, ConstantResolver.ReadInt32(16052), ConstantResolver.ReadInt32(16056), (eDesktopAlertColor)ConstantResolver.ReadInt32(16060), (eAlertPosition)ConstantResolver.ReadInt32(16064)));
                    }

                    // This reads a different cell of the same selected entry than the one used to
                    // load form4473. Its integer value picks which firearms are loaded.
                    LoadFirearmItems((int)CellValueReader.Invoke(GridItemsReader.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(ResultsGrid), customerId)), ConstantResolver.ReadInt32(16068))));
                    TextBoxX countBox = outputBox;
                    int count = SelfHolder025.Invoke(TempFirearms);
                    // The count comes from TempFirearms, which LoadFirearmItems has just replaced.
                    // Calling this before that load would show the previous row's count.
                    TextSetter.Invoke(countBox, ByRefHelper.Call(ref count));
                    BirchQuarry.Invoke(firearmsGrid);
                    // The AmberHarbor result decides between two paths. In one, the panel and
                    // submit button are set. In the other, the panel is set and a second alert is
                    // raised, sharing the same runningTotal.
                    if (!AmberHarbor.Call())
                    {
                        ControlEnabler.Invoke(actionPanel, ConstantResolver.ReadInt32(16072) != 0);
                        ButtonEnabler.Invoke(submitButton2, ConstantResolver.ReadInt32(16076) != 0);
                        Holder131.Invoke(submitButton2);
                    }
                    else
                    {
                        ControlEnabler.Invoke(actionPanel, ConstantResolver.ReadInt32(16080) != 0);
                        runningTotal += ConstantResolver.ReadInt32(16084);
                        AlertDisplay.Invoke(AlertFactory.Call(DefaultValues.GetString(48011), runningTotal, ConstantResolver.ReadInt32(16088), ConstantResolver.ReadInt32(16092), (eDesktopAlertColor)ConstantResolver.ReadInt32(16096), (eAlertPosition)ConstantResolver.ReadInt32(16100)));
                    }

                    // The cell is found by a column key rather than by the index used above. Its
                    // converted value decides which address buttons SetAddressButtons sets.
                    SetAddressButtons(CobaltLantern.Call(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(ResultsGrid), customerId)), DefaultValues.GetString(48169)))));
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a bad cast of a cell value to int, leaves the action
                // panel disabled and shows only the exception message.
                ControlEnabler.Invoke(actionPanel, false);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Empties the four transfer and signature boxes and resets IsDirty. Because the click
        /// handler calls this before loading, no field keeps text from the previously selected row.
        /// </summary>
        private void ClearTransferFields()
        {
            TextSetter.Invoke(firstSignatureBox, string.Empty);
            TextSetter.Invoke(fourthSignatureBox, string.Empty);
            TextSetter.Invoke(buyerBox, string.Empty);
            TextSetter.Invoke(secondFieldBox, string.Empty);
            IsDirty = ConstantResolver.ReadInt32(16104) != 0;
        }

        private void LoadFirearmItems(int firearmId)
        {
            // Column visibility changes only when the store value matches the key string. When it
            // does not match, both columns keep whatever state they already had.
            if (Holder117.Call(SelfHolder056.Invoke(store), DefaultValues.GetString(48186)))
            {
                if (AmberHarbor.Call())
                {
                    // On this path the grid-level flag and both named columns are set together.
                    // The else path sets only the two columns.
                    InstanceHolder1062.Invoke(firearmsGrid, ConstantResolver.ReadInt32(16108) != 0);
                    InstanceHolder0354.Invoke(Holder049.Invoke(CobaltTunnel.Invoke(firearmsGrid), DefaultValues.GetString(37666)), ConstantResolver.ReadInt32(16112) != 0);
                    InstanceHolder0354.Invoke(Holder049.Invoke(CobaltTunnel.Invoke(firearmsGrid), DefaultValues.GetString(37698)), ConstantResolver.ReadInt32(16116) != 0);
                }
                else
                {
                    InstanceHolder0354.Invoke(Holder049.Invoke(CobaltTunnel.Invoke(firearmsGrid), DefaultValues.GetString(37666)), ConstantResolver.ReadInt32(16120) != 0);
                    InstanceHolder0354.Invoke(Holder049.Invoke(CobaltTunnel.Invoke(firearmsGrid), DefaultValues.GetString(37698)), ConstantResolver.ReadInt32(16124) != 0);
                }
            }

            using (DataAccess dataAccess = DataAccessFactory.Call())
            {
                // TempFirearms is replaced with the rows loaded for firearmId before the grid is
                // rebound. The click handler later reads its count.
                TempFirearms = SelfHolder142.Invoke(dataAccess, firearmId);
            }

            // Bind and then refresh so that the grid shows the newly loaded list rather than the
            // previous binding.
            ResourceToken31.Invoke(firearmsGrid, TempFirearms);
            GridRefresher.Invoke(firearmsGrid);
        }

        private void HandleGridMouseDown(object sender, MouseEventArgs e)
        {
            if (Sentinel070.Invoke((BindingSource)Holder083.Invoke(ResultsGrid)) == 0)
            {
                return;
            }

            try
            {
                // Only the mouse button matching the configured constant changes the menu state.
                // Other buttons leave it as it was.
                if ((int)Sentinel108.Invoke(e) == ConstantResolver.ReadInt32(16128))
                {
                    IsDirty = ConstantResolver.ReadInt32(16132) != 0;
                    // The hit test uses the event's two coordinates. The menu setup then depends
                    // on what kind of grid area lies under the pointer.
                    DataGridView.HitTestInfo hitTestInfo = EmberKernel.Invoke(ResultsGrid, SingletonHolder118.Invoke(e), ResourceToken28.Invoke(e));
                    if ((int)InstanceHolder0802.Invoke(hitTestInfo) == ConstantResolver.ReadInt32(16136))
                    {
                        BirchQuarry.Invoke(ResultsGrid);
                        // The entry under the pointer is selected before the menu opens. This
                        // keeps the menu's actions tied to that entry rather than the earlier
                        // selection.
                        AmberDispatcher.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(ResultsGrid), DuneCanvas.Invoke(hitTestInfo)), ConstantResolver.ReadInt32(16140) != 0);
                        Sentinel004.Invoke(gridMenuShowItem, ConstantResolver.ReadInt32(16144) != 0);
                        Sentinel004.Invoke(gridMenuHideItem, ConstantResolver.ReadInt32(16148) != 0);
                        InstanceHolder137.Invoke(attachMenuItem, ConstantResolver.ReadInt32(16152) != 0);
                        // The detach item is enabled only when the Holder026 result, taken as 0 or
                        // 1, is greater than the configured unsigned constant.
                        InstanceHolder137.Invoke(detachMenuItem, (Holder026.Call() ? 1u : 0u) > (uint)ConstantResolver.ReadInt32(16156));
                    }
                    else
                    {
                        // Outside the matching hit-test area, all four menu items get their own
                        // constant states, independent of the selection.
                        Sentinel004.Invoke(gridMenuShowItem, ConstantResolver.ReadInt32(16160) != 0);
                        Sentinel004.Invoke(gridMenuHideItem, ConstantResolver.ReadInt32(16164) != 0);
                        InstanceHolder137.Invoke(attachMenuItem, ConstantResolver.ReadInt32(16168) != 0);
                        InstanceHolder137.Invoke(detachMenuItem, ConstantResolver.ReadInt32(16172) != 0);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
