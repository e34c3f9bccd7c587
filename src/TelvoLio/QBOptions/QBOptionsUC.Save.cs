/*
 * Checks the connection fields on the options control, loads stored state into the switch and
 * combo boxes, and writes the switch and amount back to preferences. ValidateOptions gathers one
 * message per failed field check and shows them together in a desktop alert. OnOptionsLoad hooks
 * OnToggleChanged to the switch. It then rewrites each combo box's text from one query and sets
 * the switch from a stored preference, which OnToggleChanged later overwrites. All reads and
 * writes go through the shared connection, and alerts draw on the shared alertCounter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.QBOptions
{
    public partial class QBOptionsUC
    {
        #region Event Handlers
        // ---------------------------------------------------------------------
        private bool ValidateOptions()
        {
            // The result starts from one constant and is replaced by another only when the alert
            // branch below runs.
            bool rv = IntConstants.GetIndex(3500) != 0;

            // The order of the checks below sets the order of the messages in the alert text.
            List<string> missingfields = new List<string>();
            if (pathTextBox.Text == string.Empty)
                missingfields.Add(StringResources.GetString(23093));
            if (textCompanyPath.Text == string.Empty)
                missingfields.Add(StringResources.GetString(23225));
            if (passwordTextBox.Text == string.Empty)
                missingfields.Add(StringResources.GetString(23371));
            if (serverTextBox.Text == string.Empty)
                missingfields.Add(StringResources.GetString(23458));
            if (databaseTextBox.Text == string.Empty)
                missingfields.Add(StringResources.GetString(23523));
            // This adds an entry whenever the server and database texts differ, even when both are
            // filled in.
            if (serverTextBox.Text != databaseTextBox.Text)
                missingfields.Add(StringResources.GetString(23576));
            // The threshold comes from a constant, so only a message count above it raises the
            // alert and changes the result.
            if (missingfields.Count > IntConstants.GetIndex(3504))
            {
                string s = StringResources.GetString(23645);
                // The loop's start and step come from constants. Each entry it visits is followed
                // by a separator string, so the text ends with a trailing separator.
                int i = IntConstants.GetIndex(3508);
                while (i < missingfields.Count)
                {
                    s = string.Concat(s, missingfields[i], StringResources.GetString(1602));
                    i += IntConstants.GetIndex(3512);
                }
                // The counter goes up before each alert is created, so every alert gets a
                // different counter value.
                alertCounter += IntConstants.GetIndex(3516);
                Alert.Create(
                             string.Concat(StringResources.GetString(23694), s),
                             alertCounter,
                             IntConstants.GetIndex(3520),
                             IntConstants.GetIndex(3524),
                             (eDesktopAlertColor)IntConstants.GetIndex(3528),
                             (eAlertPosition)IntConstants.GetIndex(3532)).Show();
                rv = IntConstants.GetIndex(3536) != 0;
            }

            return rv;
        }

        private void RefreshDatabaseSetting(object sender, EventArgs e)
        {
            DBConnect db = connection;
            string key = StringResources.GetString(22855);
            // decimal.ToString formats with the current culture, so the stored text follows the
            // machine's number format.
            decimal save = amountInput.Value;
            // Actually attempt to save the values in prefs.
            bool t1 = SaveUtils.SavePreferenceValue(db, key, save.ToString(), "");
        }

        // ---------------------------------------------------------------------
        private void OnOptionsLoad(object sender, EventArgs e)
        {
            // While the second options group is hidden, no handler is hooked up and nothing is
            // loaded.
            if (!optionsGroup2.Visible)
                return;

            // Each run past the visibility check adds one more subscription of the same handler.
            switchEnabled.ValueChanged += OnToggleChanged;
            if (hasComboBoxes)
            {
                // OfType is lazy, so the second loop below enumerates the controls again.
                IEnumerable<ComboBoxEx> ctlsToClear = comboLayout.Controls.OfType<ComboBoxEx>();
                string schema = string.Empty;
                string convstr;
                DataTable connStrings;
                foreach (ComboBoxEx c in ctlsToClear)
                {
                    // Builds the query fragment in steps: the first combo's text uses one
                    // template, and each later combo wraps the text built so far with a second
                    // template. With combos A and B, the result is T2(T1(A), B).
                    if (schema != string.Empty)
                    {
                        convstr = string.Format(StringResources.GetString(23753), schema, c.Text);
                        schema = convstr;
                    }
                    else
                    {
                        convstr = string.Format(StringResources.GetString(23774), c.Text);
                        schema = convstr;
                    }

                    schema = convstr;
                    c.Enabled = IntConstants.GetIndex(3540) != 0;
                }

                convstr = string.Format(StringResources.GetString(23785), schema);
                // A single query is run using the fragment built from every combo.
                connStrings = connection.Select(convstr, IntConstants.GetIndex(3544),
                                                      IntConstants.GetIndex(3548),
                                                      string.Empty, string.Empty, string.Empty,
                                                      IntConstants.GetIndex(3552) != 0);
                // For each combo, every row is scanned. A match on one column replaces the text
                // with another column, and later rows are compared against the new text.
                foreach (ComboBoxEx c in ctlsToClear)
                {
                    foreach (DataRow dataRow in connStrings.Rows)
                    {
                        if (c.Text.ToString() == dataRow[StringResources.GetString(23904)].ToString())
                        {
                            c.Text = dataRow[StringResources.GetString(23929)].ToString();
                        }
                    }
                }

                SwitchButton sb = switchEnabled;
                // The switch takes one constant when the stored preference is non-empty and
                // differs from a given resource string. Otherwise it takes the other constant.
                sb.Value = (SaveUtils.GetPreferenceValue(connection, StringResources.GetString(23960)) != StringResources.GetString(16791) &&
                            SaveUtils.GetPreferenceValue(connection, StringResources.GetString(23960)) != string.Empty)
                               ? (IntConstants.GetIndex(3556) != 0)
                               : (IntConstants.GetIndex(3560) != 0);
                // The early return keeps the switch from being loaded twice when combo boxes are
                // present.
                return;
            }

            SwitchButton toggle = switchEnabled;
            toggle.Value = (SaveUtils.GetPreferenceValue(connection, StringResources.GetString(23960)) != StringResources.GetString(16791) &&
                            SaveUtils.GetPreferenceValue(connection, StringResources.GetString(23960)) != string.Empty)
                               ? (IntConstants.GetIndex(3564) != 0)
                               : (IntConstants.GetIndex(3568) != 0);
        }

        // ---------------------------------------------------------------------
        private void OnToggleChanged(object sender, EventArgs e)
        {
            // Turning the switch on stores the same resource string that load compares against,
            // and turning it off stores a different string.
            if (switchEnabled.Value) // on
            {
                SaveUtils.SavePreferenceValue(connection, StringResources.GetString(23960), StringResources.GetString(16791), "");
            }
            else // off
            {
                bool updt = SaveUtils.SavePreferenceValue(connection, StringResources.GetString(23960), StringResources.GetString(23981), "");
            }
        }
        #endregion Event Handlers
    }
}
