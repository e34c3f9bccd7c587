/*
 * Checks that the firearm edit form's required text boxes, date fields and combos are filled in,
 * gathering one message per empty field and showing them together in a red desktop alert at the
 * bottom right. Some checks are conditional: SearchBox only when not creating, EnableFirstBox only
 * when the Serialized value of sourceTable's first row is true, and four more only while
 * IsLoading. A separate handler enables the save button whenever the notes box has text.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;

namespace TelvoLio.ManFirearmEdit
{
    public partial class ManEditFirearm : OfficeForm
    {
        /// <summary>
        /// Returns true only when no message was gathered; the order of the checks below fixes the
        /// order of lines in the alert.
        /// </summary>
        private bool ValidateFields()
        {
            var b1 = true;
            var stringList = new List<string>();
            if (!IsCreating &&
                string.IsNullOrWhiteSpace(SearchBox.Text))
            {
                stringList.Add("Missing Firearm Type.");
            }
            if (string.IsNullOrWhiteSpace(CodeBox.Text))
            {
                stringList.Add("Missing Manufacturer (M).");
            }
            if (string.IsNullOrWhiteSpace(NameBox.Text))
            {
                stringList.Add("Missing Model (O).");
            }
            if (string.IsNullOrWhiteSpace(serialBox.Text))
            {
                stringList.Add("Missing Caliber (I).");
            }
            if (string.IsNullOrWhiteSpace(PriceBox.Text))
            {
                stringList.Add("Missing Other.");
            }
            // sourceTable needs at least one row, and Convert.ToBoolean throws if the Serialized
            // value is DBNull.
            if (Convert.ToBoolean(sourceTable.Rows[0]["Serialized"]))
            {
                if (string.IsNullOrWhiteSpace(EnableFirstBox.Text))
                {
                    stringList.Add("Missing Serial Number (B).");
                }
            }
            if (string.IsNullOrWhiteSpace(acquiredDate.Text))
            {
                stringList.Add("Missing Date of Manufacture.");
            }
            if (string.IsNullOrWhiteSpace(ReceivedCombo.Text))
            {
                stringList.Add("Missing Manufacturer of Frame (image reference: 2 Lines Down).");
            }
            if (IsLoading)
            {
                if (string.IsNullOrWhiteSpace(AmountBox.Text))
                {
                    stringList.Add("Missing Barrel Length.");
                }
                if (string.IsNullOrWhiteSpace(EnableSecondBox.Text))
                {
                    stringList.Add("Missing Ticket Number.");
                }
                if (string.IsNullOrWhiteSpace(DisposedDate.Text))
                {
                    stringList.Add("Missing Manager Inspection Date.");
                }
                if (string.IsNullOrWhiteSpace(DestinationCombo.Text))
                {
                    stringList.Add("Missing Manufacturer of Barrel.");
                }
            }
            if (stringList.Count > 0)
            {
                string str = "";
                // Every message is followed by a newline, so two missing fields A and B give
                // "A\nB\n".
                for (int index = 0; index < stringList.Count; ++index)
                {
                    str = str + stringList[index] + Environment.NewLine;
                }
                // Each alert gets a new sequence number, passed to DesktopAlertMessage with the
                // message.
                alertSequence += 1;
                new DesktopAlertMessage(
                    string.Format("Empty Text Validation:{0}{1}", Environment.NewLine, str),
                    alertSequence, 0, 0,
                    eDesktopAlertColor.Red,
                    eAlertPosition.BottomRight).Show();
                b1 = false;
            }
            return b1;
        }

        /// <summary>
        /// An empty notes box disables saving, and any character, even a space, enables it.
        /// </summary>
        private void UpdateButtonState(object sender, EventArgs e)
        {
            saveButton.Enabled = notesBox.Text.Length > 0;
        }
    }
}
