/*
 * Handles the options dialog's QuickBooks behaviour. One event handler cycles a text box through a
 * fixed list of date-based strings. Two other handlers keep the QuickBooks switch, the saved
 * setting, a database key and the options panel in step. Turning the switch on while the setting
 * is false either prepares the database through a series of scripts or shows a warning alert,
 * depending on an installation check. A helper compares two DataTables row by row, and Dispose
 * releases the designer components.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.QBOptions;
using Singletons;
using System;
using System.Data;
using System.Linq;

namespace TelvoLio.Option
{
    // Utils is the program's helper class (TelvoLio.Utility.Utils), not the namespace TelvoLio.Utils.
    using Utils = TelvoLio.Utility.Utils;

    public partial class OptionsForm : OfficeForm
    {
        private void CycleDateTemplate(object sender, EventArgs e)
        {
            // The list of 14 entries is rebuilt on every call, so entries that append a
            // DateTime.Now format show the time of that call.
            string[] qbScripts = new string[]
            {
                StringResources.GetString(207090),
                StringResources.GetString(207131),
                StringResources.GetString(207172) + DateTime.Now.ToString(StringResources.GetString(207037)),
                StringResources.GetString(207185) + DateTime.Now.ToString(StringResources.GetString(207028)),
                StringResources.GetString(207200) + DateTime.Now.ToString(StringResources.GetString(207023)),
                StringResources.GetString(207211) + DateTime.Now.ToString(StringResources.GetString(207016)),
                StringResources.GetString(207224) + DateTime.Now.ToString(StringResources.GetString(207007)),
                StringResources.GetString(207239) + DateTime.Now.ToString(StringResources.GetString(207065)),
                StringResources.GetString(207250) + DateTime.Now.ToString(StringResources.GetString(207058)),
                StringResources.GetString(207263) + DateTime.Now.ToString(StringResources.GetString(207049)),
                StringResources.GetString(207278) + DateTime.Now.ToString(StringResources.GetString(207070)) + StringResources.GetString(207289),
                StringResources.GetString(207320) + DateTime.Now.ToString(StringResources.GetString(207075)) + StringResources.GetString(207331),
                StringResources.GetString(207362) + DateTime.Now.ToString(StringResources.GetString(207080)) + StringResources.GetString(207373),
                StringResources.GetString(207390) + DateTime.Now.ToString(StringResources.GetString(207085)) + StringResources.GetString(207401)
            };
            // currentIndex persists across calls and wraps. At 13 the last entry shows and the
            // index becomes 14; the next call resets it to 0, shows the first entry and leaves 1.
            // A value outside 0 to 14 would throw.
            var _ = qbScripts[currentIndex == qbScripts.Length ? currentIndex = 0 : currentIndex];
            complexLeftBox.Text = _;
            currentIndex += 1;
        }

        private void SyncQbOptionsEnabled(object sender, EventArgs e)
        {
            // The panel mirrors the switch: enabled when Value is true, disabled when false.
            qbOptionsPanel.Enabled = !(switchButtonQuickBooks.Value == false);
        }

        private void HandleQuickBooksToggle(object sender, EventArgs e)
        {
            if (switchButtonQuickBooks.Value)
            {
                // Setup runs only when the switch is on and the saved setting is still false;
                // otherwise control falls through to the blocks below.
                if (!Properties.Settings.Default.QuickBooks)
                {

                    if (Utils.IsQuickBookInstalled() == false)
                    {
                        // If the key write fails, the method returns before the setting, scripts
                        // or panel change.
                        if (!dbConnection.WriteKey(StringResources.GetString(207435), StringResources.GetString(44161)))
                            return;

                        Properties.Settings.Default.QuickBooks = true;
                        // These six scripts run in order with results ignored; only the seventh
                        // decides whether the QBString value is cleared.
                        dbConnection.ExecuteScript(StringResources.GetString(207464));
                        dbConnection.ExecuteScript(StringResources.GetString(207537));
                        dbConnection.ExecuteScript(StringResources.GetString(207600));
                        dbConnection.ExecuteScript(StringResources.GetString(207659));
                        dbConnection.ExecuteScript(StringResources.GetString(207726));
                        dbConnection.ExecuteScript(StringResources.GetString(207793));

                        if (dbConnection.ExecuteScript(StringResources.GetString(207842)))
                        {
                            qbOptionsPanel.Enabled = true;
                            dbConnection.WriteKeyValue(@"QuickBooks", @"QBString", string.Empty);
                        }

                        // The panel is enabled whether or not the last script succeeded.
                        qbOptionsPanel.Enabled = true;
                        return;
                    }

                    // When the installation check returns true, only an alert is shown, and the
                    // setting, key and panel stay unchanged; alertOffset grows by one per alert.
                    alertOffset += 1;
                    Utils.Quote(@"Depending upon your network configuration and the volume of data being processed, the following import process may take 25 to 60 minutes. 
Do not cancel or interrupt the process !!", alertOffset, 1279, 727, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Yellow, DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft).Show();
                    return;
                }
            }

            if (switchButtonQuickBooks.Value)
            {
                // Reached when the switch is on and the setting was already true: writes the same
                // key value as setup without rerunning the scripts.
                Properties.Settings.Default.QuickBooks = true;
                dbConnection.WriteKey(StringResources.GetString(207435), StringResources.GetString(44161));
                qbOptionsPanel.Enabled = true;
                return;
            }

            // Switching off stores false, writes a different value to the same key without
            // checking the result, and disables the panel.
            Properties.Settings.Default.QuickBooks = false;
            dbConnection.WriteKey(StringResources.GetString(207435), StringResources.GetString(110824));
            qbOptionsPanel.Enabled = false;
        }

        /// <summary>
        /// Returns true only when both non-null tables have equal row counts and each pair of rows
        /// at the same position holds equal items in order; two empty tables count as equal. With
        /// three rows each and a difference in the second, the loop stops at i = 1 and returns
        /// false.
        /// </summary>
        private bool AreTablesIdentical(DataTable first, DataTable second)
        {
            bool isEqual = true;

            if (first.Rows.Count == second.Rows.Count)
            {
                for (int i = 0; i < first.Rows.Count; i++)
                {
                    var FRow = first.Rows[i].ItemArray;
                    var SRow = second.Rows[i].ItemArray;

                    // SequenceEqual also returns false when the item counts differ, so differing
                    // column counts count as a mismatch.
                    if (!FRow.SequenceEqual(SRow))
                    {
                        isEqual = false;
                        break;
                    }
                    else
                        isEqual = true;
                }
            }
            else
                isEqual = false;
            return isEqual;
        }

        /// <summary>
        /// Designer components are released only when disposing is true; the base form is disposed
        /// in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components is object)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
