/*
 * Validates two groups of text boxes on the options form, reporting every empty or invalid field
 * in one desktop toast, and keeps the category-dependent controls in step with the selected
 * category. A category change or a refresh click goes through LoadSettings. LoadSettings reads
 * column data for the selected value through the shared dbConnection, then either fills the three
 * text boxes and both lists or clears them. Both validators share alertOffset, which grows each
 * time a toast is shown. A separate local table is created on demand, and the mode combo's text is
 * saved to user settings whenever it changes.
 */
using DevComponents.DotNetBar.Notifications;
using System;
using System.Collections.Generic;
using TelvoLio.Controls;
using TextBoxBase = TelvoLio.Controls.TextBoxBase;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data;
using System.Management;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using DevComponents.DotNetBar.SuperGrid;
using System.Linq;
using Singletons;

namespace TelvoLio.Option
{
    public partial class OptionsForm : OfficeForm
    {
        /// <summary>
        /// Shared connection used for the two table checks, for column loading and for saving the
        /// mode setting; CheckDatabaseSettings opens its own connection instead.
        /// </summary>
        private DBConnect dbConnection;
        /// <summary>
        /// Running total that both validators increase before each toast and pass to it, so it
        /// keeps growing for the life of the form rather than resetting per call.
        /// </summary>
        private long alertOffset = 0;
        private ListBox sourceListBox;
        private ListBox targetListBox;
        private DevComponents.DotNetBar.ButtonX listAddButton;
        private TextBoxBase firstTextBox;
        private TextBoxBase listNameBox;
        private DevComponents.DotNetBar.ButtonX confirmButton;
        private DevComponents.DotNetBar.ButtonX deleteButton;
        private TextBoxBase extraTextBox;
        private ComboBoxEx categoryCombo;
        private ComboBoxEx columnCombo;
        private TextBoxBase firstValueTextBox;
        private TextBoxBase printFooterBox;
        private TextBoxBase passwordTextBox;
        private TextBoxBase databaseTextBox;
        private TextBoxBase printOffsetBox;
        private TextBoxBase passwordBox;
        private SwitchButton autoSaveSwitch;
        private TextBoxBase cityTextBox;
        private TextBoxBase addressTextBox2;
        private TextBoxBase cityTextBox2;
        private TextBoxBase addressTextBox;
        private TextBoxBase codeTextBox2;
        private TextBoxBase auctionNameBox;
        private TextBoxBase auctionCodeBox;

        /// <summary>
        /// Adds one message per empty required field. For firstValueTextBox it also adds one when
        /// the text length differs from a configured length: if that length were 5, "1234" would
        /// fail and "12345" would pass. The result starts at one flag-derived value and is replaced
        /// by another only when the message count exceeds the threshold.
        /// </summary>
        private bool ValidateInputs()
        {
            bool result = IntConstants.GetFlag(33740) != 0;

            List<string> ErrMessage = new List<string>();
            // string.Empty.Equals returns false for a null Text, so only a present but empty value
            // is reported, and whitespace-only text passes.
            if (string.Empty.Equals(passwordBox.Text))
            {
                ErrMessage.Add(StringResources.GetString(200735));
            }
            if (string.Empty.Equals(printOffsetBox.Text))
            {
                ErrMessage.Add(StringResources.GetString(200756));
            }
            if (string.Empty.Equals(databaseTextBox.Text))
            {
                ErrMessage.Add(StringResources.GetString(1155));
            }
            if (string.Empty.Equals(passwordTextBox.Text))
            {
                ErrMessage.Add(StringResources.GetString(200785));
            }
            if (string.Empty.Equals(printFooterBox.Text))
            {
                ErrMessage.Add(StringResources.GetString(189316));
            }
            if (string.Empty.Equals(firstValueTextBox.Text) || firstValueTextBox.Text.Length != IntConstants.GetFlag(33744))
            {
                ErrMessage.Add(StringResources.GetString(200824));
            }
            // Messages are appended from a flag-defined start index in flag-defined steps, each
            // followed by the separator resource, so the separator also trails the last message;
            // the whole is prefixed by a heading resource when shown.
            if (ErrMessage.Count > IntConstants.GetFlag(33748))
            {
                string errMsg = StringResources.GetString(200863);
                int errMsgCount = IntConstants.GetFlag(33752);
                while (errMsgCount < ErrMessage.Count)
                {
                    errMsg = errMsg + ErrMessage[errMsgCount] + StringResources.GetString(63259);
                    errMsgCount = errMsgCount + IntConstants.GetFlag(33756);
                }
                // The offset is bumped before the toast is built, so consecutive failed
                // validations pass different offset values.
                alertOffset = alertOffset + IntConstants.GetFlag(33760);
                new Toast(StringResources.GetString(200928) + errMsg, alertOffset,
                                    IntConstants.GetFlag(33764), IntConstants.GetFlag(33768), (eDesktopAlertColor)IntConstants.GetFlag(33772),
                                    (eAlertPosition)IntConstants.GetFlag(33776)).Show();
                result = IntConstants.GetFlag(33780) != 0;
            }
            return result;
        }

        /// <summary>
        /// Uses the same collect, join and toast scheme as ValidateInputs on seven other boxes,
        /// with presence checks only and no length rule; it shares alertOffset with ValidateInputs.
        /// </summary>
        private bool ValidateExtraInputs()
        {
            bool result = IntConstants.GetFlag(33784) != 0;

            List<string> ErrMessage = new List<string>();
            if (string.Empty.Equals(auctionCodeBox.Text))
            {
                ErrMessage.Add(StringResources.GetString(200987));
            }
            if (string.Empty.Equals(codeTextBox2.Text))
            {
                ErrMessage.Add(StringResources.GetString(201060));
            }
            if (string.Empty.Equals(auctionNameBox.Text))
            {
                ErrMessage.Add(StringResources.GetString(201119));
            }
            if (string.Empty.Equals(addressTextBox.Text))
            {
                ErrMessage.Add(StringResources.GetString(201190));
            }
            if (string.Empty.Equals(cityTextBox2.Text))
            {
                ErrMessage.Add(StringResources.GetString(201227));
            }
            if (string.Empty.Equals(addressTextBox2.Text))
            {
                ErrMessage.Add(StringResources.GetString(201244));
            }
            if (string.Empty.Equals(cityTextBox.Text))
            {
                ErrMessage.Add(StringResources.GetString(201291));
            }
            if (ErrMessage.Count > IntConstants.GetFlag(33788))
            {
                string errMsg = StringResources.GetString(200863);
                int errMsgCount = IntConstants.GetFlag(33792);
                while (errMsgCount < ErrMessage.Count)
                {
                    errMsg = errMsg + ErrMessage[errMsgCount] + StringResources.GetString(63259);
                    errMsgCount = errMsgCount + IntConstants.GetFlag(33796);
                }
                alertOffset = alertOffset + IntConstants.GetFlag(33800);
                new Toast(StringResources.GetString(200928) + errMsg, alertOffset, IntConstants.GetFlag(33804), IntConstants.GetFlag(33808), (eDesktopAlertColor)IntConstants.GetFlag(33812), (eAlertPosition)IntConstants.GetFlag(33816)).Show();
                result = IntConstants.GetFlag(33820) != 0;
            }
            return result;
        }

        /// <summary>
        /// Checks two tables with the same second and third arguments. Each missing table sets
        /// autoSaveSwitch from a flag and shows the same message, so when both are missing the user
        /// sees the message twice and the switch ends with the second flag's value.
        /// </summary>
        private void UpdateSwitchState()
        {
            if (!DBConnect._CheckTableExists(dbConnection, StringResources.GetString(134465), StringResources.GetString(25650), StringResources.GetString(201316)))
            {
                autoSaveSwitch.Value = IntConstants.GetFlag(33824) != 0;
                MessageBox.Show(StringResources.GetString(201341));
            }
            if (!DBConnect._CheckTableExists(dbConnection, StringResources.GetString(26632), StringResources.GetString(25650), StringResources.GetString(201316)))
            {
                autoSaveSwitch.Value = IntConstants.GetFlag(33828) != 0;
                MessageBox.Show(StringResources.GetString(201341));
            }
        }
        private void CheckDatabaseSettings()
        {
            // Every exception, including one from GetInstance, is absorbed here, so callers get no
            // signal whether setup succeeded.
            try
            {
                string Sql = string.Empty;
                // Opened by resource name rather than reusing dbConnection; the finally block
                // closes it even if a statement throws.
                DBConnect Sqlite_su = DBConnect.GetInstance(StringResources.GetString(10613));
                try
                {
                    // The three statements run one after another only when the table is absent, so
                    // once it exists later calls execute nothing.
                    if (!DBConnect._checkTableExists(Sqlite_su, StringResources.GetString(197231)))
                    {
                        Sql = StringResources.GetString(201487);
                        bool Create_Success = DBConnect._execNonQuery(Sqlite_su, Sql);
                        Sql = StringResources.GetString(203567);
                        bool FieldAdd = DBConnect._execNonQuery(Sqlite_su, Sql);
                        Sql = StringResources.GetString(203694);
                        bool FieldAdd1 = DBConnect._execNonQuery(Sqlite_su, Sql);
                    }
                }
                finally
                {
                    if (Sqlite_su != null)
                    {
                        DBConnect._closeConn(Sqlite_su);
                    }
                }
            }
            catch
            {
            }
        }

        private void OnPageComboChanged(object sender, EventArgs e)
        {
            // FindStringExact returns the index of an item whose text matches exactly, or -1 when
            // none does; text equal to the third item gives 2.
            int selection = categoryCombo.FindStringExact(categoryCombo.Text);
            if (selection > IntConstants.GetFlag(33832))
            {
                categoryCombo.SelectedIndex = selection;
            }
            ButtonX buttonXGetFields1 = deleteButton;
            bool deleteEnabled = IntConstants.GetFlag(33848) != 0;
            // The delete button keeps the default flag value unless text is present and both the
            // selected index and the exact-match index equal their configured values.
            if (categoryCombo.Text.Length > IntConstants.GetFlag(33836) && categoryCombo.SelectedIndex == IntConstants.GetFlag(33840) && selection == IntConstants.GetFlag(33844))
            {
                deleteEnabled = IntConstants.GetFlag(33852) != 0;
            }
            buttonXGetFields1.Enabled = deleteEnabled;
            // The add button's enabled state follows only the exact-match index, so text that
            // matches no item yields -1 and is compared as such.
            listAddButton.Enabled = (selection > IntConstants.GetFlag(33856));
            // Reloading after the buttons are set makes the text boxes and lists reflect the new
            // selection.
            LoadSettings();
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            LoadSettings();
        }

        private void LoadSettings()
        {
            // Convert.ToInt32 maps a null SelectedValue to 0, and this number alone decides
            // whether fields load or everything is cleared.
            int SelectedIndexSource = Convert.ToInt32(categoryCombo.SelectedValue);
            if (SelectedIndexSource > IntConstants.GetFlag(33860))
            {
                // Columns is an array of string lists, and each box reads a fixed list and
                // position chosen by flags, so the shape returned by _DBGetZohoColumns must keep
                // those positions.
                List<string>[] Columns = SQLWords._DBGetZohoColumns(dbConnection, SelectedIndexSource);
                firstTextBox.Text = Methods._DBGetZohoExistingField(Columns[IntConstants.GetFlag(33864)][IntConstants.GetFlag(33868)]);
                listNameBox.Text = Columns[IntConstants.GetFlag(33872)][IntConstants.GetFlag(33876)];
                extraTextBox.Text = Columns[IntConstants.GetFlag(33880)][IntConstants.GetFlag(33884)];
                // Whether the table named at that position already holds data decides the enabled
                // state of the three boxes and the confirm button's caption.
                if (SimpleQuery._TableHasData(Columns[IntConstants.GetFlag(33888)][IntConstants.GetFlag(33892)]))
                {
                    firstTextBox.Enabled = IntConstants.GetFlag(33896) != 0;
                    listNameBox.Enabled = IntConstants.GetFlag(33900) != 0;
                    extraTextBox.Enabled = IntConstants.GetFlag(33904) != 0;
                    confirmButton.Text = StringResources.GetString(203988);
                }
                else
                {
                    firstTextBox.Enabled = IntConstants.GetFlag(33908) != 0;
                    listNameBox.Enabled = IntConstants.GetFlag(33912) != 0;
                    extraTextBox.Enabled = IntConstants.GetFlag(33916) != 0;
                    confirmButton.Text = StringResources.GetString(204009);
                }
                FillSourceList();
                FillTargetList();
                return;
            }
            // At or below the threshold, the boxes and both lists are emptied so no values from a
            // previous category remain visible.
            firstTextBox.Text = string.Empty;
            listNameBox.Text = string.Empty;
            extraTextBox.Text = string.Empty;
            targetListBox.Items.Clear();
            sourceListBox.Items.Clear();
        }
        private void OnModeComboChanged(object sender, EventArgs e)
        {
            // Saves the mode combo text, after conversion by _toComboBoxItem, to the user settings
            // table on every change through the shared connection.
            SimpleQuery._updateuserSettingsTable(dbConnection, StringResources.GetString(200704), Methods._toComboBoxItem(columnCombo.Text));
        }
    }
}
