/*
 * Responds to a key event and resets or reloads the control's state. HandleKeyPress acts only when
 * the key value read from the event matches one of two configured values: it sets two flags on the
 * event, then either processes the selected grid row or shows one of two desktop alerts. ResetForm
 * restores the state fields, clears the inputs, sets button states, empties reportTable and
 * reloads detail data. ReloadVendor brackets a vendor reload and a ResetForm call between two
 * ResourceToken25 calls. ContainsValue reduces one lookup to a bool.
 */
using System.Windows.Forms;
using App.Payments.Receipts;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Dispositions
{
    public partial class FFLDispose : UserControl
    {
        private void HandleKeyPress(object sender, KeyEventArgs e)
        {
            // Holder100 is called separately for each comparison, so the event is read twice.
            if ((int)Holder100.Invoke(e) == ConstantResolver.ReadInt32(24912) ||
                (int)Holder100.Invoke(e) == ConstantResolver.ReadInt32(24916))
            {
                // Both event flags are set before the grid is examined, so they are applied on
                // every path below, including the alert paths.
                Sentinel018.Invoke(e, ConstantResolver.ReadInt32(24920) != 0);
                InstanceHolder092.Invoke(e, ConstantResolver.ReadInt32(24924) != 0);

                // There are three outcomes: equal to the configured value leads to a possible
                // record, greater than a second value leads to the first alert, and anything else
                // leads to the second alert.
                if (SelfHolder075.Invoke(this.ItemsGrid) == ConstantResolver.ReadInt32(24928))
                {
                    // The filter text is compared with a value taken from the cell reached through
                    // the grid's current selection. ProcessDispositionRecord runs only when
                    // Holder117 returns true; otherwise nothing further happens.
                    if (Holder117.Evaluate(ControlValueReader.Invoke(this.filterTextBox),
                        CellValueConverter.Invoke(CellValueReader.Invoke(GridItemsReader.Invoke(
                            ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(this.ItemsGrid),
                                SingletonHolder131.Invoke(InstanceHolder0833.Invoke(this.ItemsGrid)))),
                            ConstantResolver.ReadInt32(24932))))))
                    {
                        ProcessDispositionRecord();
                    }
                }
                else
                {
                    if (SelfHolder075.Invoke(this.ItemsGrid) > ConstantResolver.ReadInt32(24936))
                    {
                        // The counter is raised before each alert and passed to it, so every alert
                        // gets a new value. ResetForm does not reset it.
                        alertCounter += ConstantResolver.ReadInt32(24940);
                        AlertDisplay.Invoke(AlertFactory.Evaluate(DefaultValues.GetString(69503), alertCounter,
                            ConstantResolver.ReadInt32(24944), ConstantResolver.ReadInt32(24948),
                            (eDesktopAlertColor)ConstantResolver.ReadInt32(24952), (eAlertPosition)ConstantResolver.ReadInt32(24956)));
                    }
                    else
                    {
                        alertCounter += ConstantResolver.ReadInt32(24960);
                        AlertDisplay.Invoke(AlertFactory.Evaluate(DefaultValues.GetString(69649), alertCounter,
                            ConstantResolver.ReadInt32(24964), ConstantResolver.ReadInt32(24968),
                            (eDesktopAlertColor)ConstantResolver.ReadInt32(24972), (eAlertPosition)ConstantResolver.ReadInt32(24976)));
                    }
                    // This runs after either alert but never on the record-processing path.
                    ResourceToken07.Invoke(SingletonHolder132.Evaluate(CobaltPipeline.Evaluate()));
                }
            }
        }

        private void ResetForm()
        {
            // The state fields are restored before any control is touched, so later steps such as
            // LoadDetailData see the reset values.
            this.DisplayMode = ConstantResolver.ReadInt32(24980);
            this.isNewRecord = ConstantResolver.ReadInt32(24984) != 0;
            this.alertShown = ConstantResolver.ReadInt32(24988) != 0;
            this.AllowPrint = ConstantResolver.ReadInt32(24992) != 0;
            this.currentId = ConstantResolver.ReadInt32(24996);

            Sentinel141.Invoke(this.vendorComboBox, ConstantResolver.ReadInt32(25000));
            TextSetter.Invoke(this.vendorComboBox, string.Empty);
            TextSetter.Invoke(this.TextCity, string.Empty);
            TextSetter.Invoke(this.TextTaxId, string.Empty);
            TextSetter.Invoke(this.codeValidator, string.Empty);
            TextSetter.Invoke(this.TextDescription, string.Empty);
            TextSetter.Invoke(this.TextContact, string.Empty);
            TextSetter.Invoke(this.TextAddress, string.Empty);
            TextSetter.Invoke(this.CustomerCodeBox, string.Empty);
            TextSetter.Invoke(this.TextReference, string.Empty);
            TextSetter.Invoke(this.descriptionBox, string.Empty);
            TextSetter.Invoke(this.filterTextBox, string.Empty);
            TextSetter.Invoke(this.TextNotes, string.Empty);
            TextSetter.Invoke(this.TextTitle, string.Empty);
            Sentinel141.Invoke(this.ComboStatus, ConstantResolver.ReadInt32(25004));

            DuneBeacon.Invoke(this.RadioActive, ConstantResolver.ReadInt32(25008) != 0);
            CobaltWaypoint.Invoke(this.DateFrom, ConstantResolver.ReadInt32(25012) != 0);

            ButtonEnabler.Invoke(this.addButton, ConstantResolver.ReadInt32(25016) != 0);
            ButtonEnabler.Invoke(this.deleteButton, ConstantResolver.ReadInt32(25020) != 0);
            ButtonEnabler.Invoke(this.ButtonDelete, ConstantResolver.ReadInt32(25024) != 0);
            ButtonEnabler.Invoke(this.ButtonPrint, ConstantResolver.ReadInt32(25028) != 0);
            ButtonEnabler.Invoke(this.ButtonCancel, ConstantResolver.ReadInt32(25032) != 0);

            // reportTable is emptied and its changes committed before LoadDetailData runs, so new
            // detail data is loaded into an empty table.
            InstanceHolder0073.Invoke(this.reportTable);
            ChangeCommitter.Invoke(this.reportTable);

            LoadDetailData();

            // When Holder117 matches FilterText against the stored string, the method returns
            // early and Holder131 is not called on vendorComboBox.
            if (Holder117.Evaluate(this.FilterText, DefaultValues.GetString(69789)))
            {
                return;
            }
            Holder131.Invoke(this.vendorComboBox);
        }

        private void ReloadVendor()
        {
            // This call and the one at the end use separately read flags and enclose the reload
            // and the ResetForm work.
            ResourceToken25.Invoke(this.vendorComboBox, ConstantResolver.ReadInt32(25036) != 0);
            // Any exception from this step is caught and ignored, so Holder050, the date filter
            // step and ResetForm still run.
            try
            {
                InstanceHolder079.Invoke(InstanceHolder0404.Invoke(this.vendorComboBox));
            }
            catch
            {
            }
            Holder050.Invoke(this.vendorComboBox);

            // dateFilter gets a new value from DuneFactory only when InstanceHolder0043 returns
            // false.
            if (!InstanceHolder0043.Invoke(this.dbConnection, DefaultValues.GetString(52232)))
            {
                BirchWaypoint.Invoke(this.dateFilter, DuneFactory.Evaluate());
            }

            ResetForm();

            ButtonEnabler.Invoke(this.vendorComboBox, ConstantResolver.ReadInt32(25040) != 0);
            ResourceToken25.Invoke(this.vendorComboBox, ConstantResolver.ReadInt32(25044) != 0);
        }

        private bool ContainsValue(string value)
        {
            // The bool becomes 1 or 0 and is compared unsigned with the constant. The method can
            // return true only when the call returns true and the constant, read as unsigned, is
            // 0; for example, 1 > 0 gives true, while 0 > 0 and 1 > 1 give false.
            return (SelfHolder071.Invoke(Sentinel042.Invoke(SelfHolder121.Evaluate(DefaultValues.GetString(69828)), value)) ? 1u : 0u)
                > (uint)ConstantResolver.ReadInt32(25048);
        }
    }
}
