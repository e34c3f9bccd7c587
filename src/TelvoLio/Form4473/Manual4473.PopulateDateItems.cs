/*
 * Partial form code that fills and checks three combo boxes: dateCombo receives day entries whose
 * count depends on idCombo's text, and saleCodeComboBox receives year entries counted back from
 * the current year. The validation handlers look up each box's typed text among its own items, pad
 * short numeric text with a stored prefix, report mismatches in a message box and move focus back.
 * Every limit, step, index, message text and dialog option is read from EmbeddedDataReader or
 * EmbeddedStringReader by offset. The validators compare against the item lists, so their results
 * depend on PopulateDateItems having filled those lists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;
using TelvoLio.Core;
using DevComponents.DotNetBar;
using App.Singletons;

namespace TelvoLio.Form4473
{
    public partial class Manual4473 : OfficeForm
    {
        /// <summary>
        /// Rebuilds the dateCombo and saleCodeComboBox items from idCombo's current text, then
        /// moves focus to dateCombo. The day loop runs up to lastDay, which starts at a stored
        /// default and changes only when the text equals one of the stored strings.
        /// </summary>
        private void PopulateDateItems(object sender, EventArgs e)
        {
            // Default bound, kept when month is null, has another length, or matches no case
            // below.
            int lastDay = EmbeddedDataReader.ReadInt32(4744);
            string month = idCombo.Text;
            // The && short-circuit keeps a null text from being indexed, and the length test means
            // the character read below always comes from text of one fixed length.
            if (month != null && month.Length == EmbeddedDataReader.ReadInt32(4748))
            {
                // The switch key is the character at a stored index minus a stored offset, with
                // the char promoted to int. A key with no case leaves lastDay at its default. Each
                // case then confirms with a full string comparison, so a text that shares the key
                // character but matches no stored string also keeps the default.
                switch (month[EmbeddedDataReader.ReadInt32(4752)] - EmbeddedDataReader.ReadInt32(4756))
                {
                    // Cases 1 and 2 each test two strings, so two texts sharing a key character
                    // can still pick different bounds.
                    case 1:
                        if (month == EmbeddedStringReader.ReadString(21889))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4760);
                        }
                        else if (month == EmbeddedStringReader.ReadString(21894))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4800);
                        }
                        break;
                    case 2:
                        if (month == EmbeddedStringReader.ReadString(21899))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4764);
                        }
                        else if (month == EmbeddedStringReader.ReadString(21904))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4804);
                        }
                        break;
                    case 3:
                        if (month == EmbeddedStringReader.ReadString(21909))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4768);
                        }
                        break;
                    case 4:
                        if (month == EmbeddedStringReader.ReadString(21914))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4772);
                        }
                        break;
                    case 5:
                        if (month == EmbeddedStringReader.ReadString(21919))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4776);
                        }
                        break;
                    case 6:
                        if (month == EmbeddedStringReader.ReadString(21924))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4780);
                        }
                        break;
                    case 7:
                        if (month == EmbeddedStringReader.ReadString(21929))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4784);
                        }
                        break;
                    case 8:
                        if (month == EmbeddedStringReader.ReadString(21934))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4788);
                        }
                        break;
                    case 9:
                        if (month == EmbeddedStringReader.ReadString(21939))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4792);
                        }
                        break;
                    case 0:
                        if (month == EmbeddedStringReader.ReadString(21944))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4796);
                        }
                        break;
                }
            }

            // Clearing first keeps each call from appending onto the items left by an earlier
            // call.
            dateCombo.Items.Clear();
            // Start, step and upper bound all come from stored values, and the loop adds one item
            // per day from start to lastDay inclusive.
            for (int day = EmbeddedDataReader.ReadInt32(4808); day <= lastDay; day += EmbeddedDataReader.ReadInt32(4816))
            {
                // Days below the stored threshold get the stored prefix before their digits. Days
                // at or above it are added as plain digits, so the two ranges appear in different
                // forms.
                if (day < EmbeddedDataReader.ReadInt32(4812))
                {
                    dateCombo.Items.Add(EmbeddedStringReader.ReadString(13326) + day.ToString());
                }
                else
                {
                    dateCombo.Items.Add(day.ToString());
                }
            }

            // Clearing first keeps each call from stacking duplicate year entries.
            saleCodeComboBox.Items.Clear();
            // The loop counts downward from the current year minus one stored offset to the
            // current year minus another. DateTime.Now is read again on each condition check, so
            // the list follows the clock at the time of the call.
            for (int year = DateTime.Now.Year - EmbeddedDataReader.ReadInt32(4820);
                 year >= DateTime.Now.Year - EmbeddedDataReader.ReadInt32(4828);
                 year -= EmbeddedDataReader.ReadInt32(4824))
            {
                saleCodeComboBox.Items.Add(year.ToString());
            }

            dateCombo.Focus();
        }

        /// <summary>
        /// Only moves focus to saleCodeComboBox. No items are changed.
        /// </summary>
        private void ClearTimeItems(object sender, EventArgs e)
        {
            saleCodeComboBox.Focus();
        }

        /// <summary>
        /// Forwards the event to ShowExpirationWarning and ignores sender and e.
        /// </summary>
        private void ShowHelpPage(object sender, EventArgs e)
        {
            ShowExpirationWarning();
        }

        /// <summary>
        /// Returns at once when the form has no active control. Otherwise it checks idCombo's text
        /// against its own items. FindStringExact returns the index of an exact, case-insensitive
        /// match or -1, and that result is compared with a stored value.
        /// </summary>
        private void ValidateIdNumber(object sender, EventArgs e)
        {
            if (this.ActiveControl == null)
            {
                return;
            }
            try
            {
                string text = idCombo.Text;
                if (idCombo.FindStringExact(text) == EmbeddedDataReader.ReadInt32(4832))
                {
                    // Convert.ToInt32 throws on non-numeric or out-of-range text, and the catch
                    // below then clears the box. A value under the threshold is padded with the
                    // prefix and looked up again.
                    if (Convert.ToInt32(idCombo.Text) < EmbeddedDataReader.ReadInt32(4836))
                    {
                        idCombo.Text = EmbeddedStringReader.ReadString(13326) + idCombo.Text;
                        // text is refreshed so the message shows the padded form that failed.
                        text = idCombo.Text;
                        if (idCombo.FindStringExact(text) == EmbeddedDataReader.ReadInt32(4840))
                        {
                            MessageBox.Show(
                                EmbeddedStringReader.ReadString(21949) + text + EmbeddedStringReader.ReadString(21962),
                                EmbeddedStringReader.ReadString(21985),
                                (MessageBoxButtons)EmbeddedDataReader.ReadInt32(4844),
                                (MessageBoxIcon)EmbeddedDataReader.ReadInt32(4848),
                                (MessageBoxDefaultButton)EmbeddedDataReader.ReadInt32(4852));
                            idCombo.Focus();
                            idCombo.Text = "";
                        }
                    }
                    else
                    {
                        MessageBox.Show(
                            EmbeddedStringReader.ReadString(21949) + text + EmbeddedStringReader.ReadString(21962),
                            EmbeddedStringReader.ReadString(21985),
                            (MessageBoxButtons)EmbeddedDataReader.ReadInt32(4856),
                            (MessageBoxIcon)EmbeddedDataReader.ReadInt32(4860),
                            (MessageBoxDefaultButton)EmbeddedDataReader.ReadInt32(4864));
                        idCombo.Text = "";
                        idCombo.Focus();
                    }
                }
            }
            catch
            {
                // Any exception, including a failed number conversion, empties idCombo and
                // refocuses it.
                idCombo.Text = "";
                idCombo.Focus();
            }
        }

        /// <summary>
        /// Follows the same lookup-and-pad pattern on dateCombo, with two differences: the padded
        /// text is not looked up again, and failing text is left in the box rather than cleared.
        /// </summary>
        private void ValidateDateEntry2(object sender, EventArgs e)
        {
            try
            {
                string text = dateCombo.Text;
                if (dateCombo.FindStringExact(text) == EmbeddedDataReader.ReadInt32(4868))
                {
                    if (Convert.ToInt32(dateCombo.Text) < EmbeddedDataReader.ReadInt32(4872))
                    {
                        dateCombo.Text = EmbeddedStringReader.ReadString(13326) + dateCombo.Text;
                    }
                    else
                    {
                        MessageBox.Show(
                            EmbeddedStringReader.ReadString(22016) + text + EmbeddedStringReader.ReadString(21962),
                            EmbeddedStringReader.ReadString(21985),
                            (MessageBoxButtons)EmbeddedDataReader.ReadInt32(4876),
                            (MessageBoxIcon)EmbeddedDataReader.ReadInt32(4880),
                            (MessageBoxDefaultButton)EmbeddedDataReader.ReadInt32(4884));
                        dateCombo.Focus();
                    }
                }
            }
            catch (Exception)
            {
                // Only refocuses, so the rejected text stays visible for editing.
                dateCombo.Focus();
            }
        }

        private void ValidateTimeEntry(object sender, EventArgs e)
        {
            try
            {
                // Among these validators, only this one trims the text before the lookup.
                string text = saleCodeComboBox.Text.Trim();
                if (saleCodeComboBox.FindStringExact(text) == EmbeddedDataReader.ReadInt32(4888))
                {
                    MessageBox.Show(
                        EmbeddedStringReader.ReadString(22025) + text + EmbeddedStringReader.ReadString(21962),
                        EmbeddedStringReader.ReadString(21985),
                        (MessageBoxButtons)EmbeddedDataReader.ReadInt32(4892),
                        (MessageBoxIcon)EmbeddedDataReader.ReadInt32(4896),
                        (MessageBoxDefaultButton)EmbeddedDataReader.ReadInt32(4900));
                    saleCodeComboBox.Focus();
                }
                // This sits outside the if, so the background is set whether or not the message
                // was shown. Color.FromArgb throws ArgumentException for any component outside 0
                // to 255, which the catch turns into a refocus.
                saleCodeComboBox.BackColor = Color.FromArgb(
                    EmbeddedDataReader.ReadInt32(4904),
                    EmbeddedDataReader.ReadInt32(4908),
                    EmbeddedDataReader.ReadInt32(4912));
            }
            catch
            {
                // A failure here leaves the text and the current background unchanged and only
                // returns focus.
                saleCodeComboBox.Focus();
            }
        }
    }
}
