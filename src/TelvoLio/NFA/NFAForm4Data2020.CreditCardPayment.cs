/*
 * Drives a payment-card entry form. Checkbox toggles, key presses and resizes show, hide, clear or
 * focus input controls. Some controls' visibility depends on the typed account number's length. A
 * card number is classified by testing it against a fixed sequence of regular expressions, and the
 * result ticks matching type checkboxes. Checking a type checkbox sets cardTypeName from that
 * box's Tag. A formatted-number box has one unwanted character type stripped per change, with a
 * counted desktop alert each time.
 */
using System;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Core;

namespace TelvoLio.NFA
{
	public partial class NFAForm4Data2020 : Office2007Form
	{
		private void PaymentCC_Click(object sender, EventArgs e)
		{
			// The checkbox state is turned into 0 or 1 and compared with a looked-up constant, so
			// whether checking shows or hides each control depends on that constant.
			dateLabel.Visible = (uint)(disableCheckBox.Checked ? 1 : 0) > (uint)Utilities.Constants.Get(7372);
			accountNumberBox.Visible = (uint)(disableCheckBox.Checked ? 1 : 0) > (uint)Utilities.Constants.Get(7376);
			if (disableCheckBox.Checked)
			{
				accountNumberBox.Focus();
				return;
			}
			// When unchecked, the account number is wiped so stale digits do not persist while the
			// box may be hidden.
			accountNumberBox.Text = string.Empty;
			cardInfoPanel.Focus();
		}

		private void frmMainMenu_Resize(object sender, EventArgs e)
		{
			CenterPanel();
		}

		/// <summary>
		/// Each control's visibility depends only on whether the account number's current length
		/// equals that control's own constant; the resize and key handlers here both call this to
		/// keep visibility in step with typing.
		/// </summary>
		private void CenterPanel()
		{
			lengthLabel.Visible = accountNumberBox.Text.Length == Utilities.Constants.Get(7380);
			prefixLabel.Visible = accountNumberBox.Text.Length == Utilities.Constants.Get(7384);
			checksumLabel.Visible = accountNumberBox.Text.Length == Utilities.Constants.Get(7388);
			cardPanel.Visible = accountNumberBox.Text.Length == Utilities.Constants.Get(7392);
			holderNameBox.Visible = accountNumberBox.Text.Length == Utilities.Constants.Get(7396);
			expiryBox.Visible = accountNumberBox.Text.Length == Utilities.Constants.Get(7400);
		}

		private void frmMainMenu_Load(object sender, EventArgs e)
		{
			// When auto-fill is off, the expiry text is cleared before focus moves to the card
			// panel.
			if (autoFillCheckBox.Checked)
			{
				ApplyHelpTopic();
			}
			else
			{
				expiryBox.Text = string.Empty;
			}
			cardPanel.Focus();
		}

		private void GetCCType_OnChanged(object sender, KeyEventArgs e)
		{
			CenterPanel();
		}

		private void chkPayment_CheckedChanged(object sender, EventArgs e)
		{
			CheckBoxX checkBoxX = sender as CheckBoxX;
			// Only a checked box with a string Tag changes cardTypeName; unchecking, or a tag
			// matching none of the seven keys, leaves the previous name in place.
			if (checkBoxX.Checked)
			{
				string tag = checkBoxX.Tag as string;
				if (tag != null)
				{
					if (tag == Utilities.ResourceStrings.Get(25019))
					{
						cardTypeName = Utilities.ResourceStrings.Get(25262);
					}
					else if (tag == Utilities.ResourceStrings.Get(25046))
					{
						cardTypeName = Utilities.ResourceStrings.Get(10077);
					}
					else if (tag == Utilities.ResourceStrings.Get(25083))
					{
						cardTypeName = Utilities.ResourceStrings.Get(25282);
					}
					else if (tag == Utilities.ResourceStrings.Get(25120))
					{
						cardTypeName = Utilities.ResourceStrings.Get(9992);
					}
					else if (tag == Utilities.ResourceStrings.Get(25157))
					{
						cardTypeName = Utilities.ResourceStrings.Get(25273);
					}
					else if (tag == Utilities.ResourceStrings.Get(25182))
					{
						cardTypeName = Utilities.ResourceStrings.Get(25287);
					}
					else if (tag == Utilities.ResourceStrings.Get(25229))
					{
						cardTypeName = Utilities.ResourceStrings.Get(25292);
					}
				}
			}
			// Focus moves to the status panel whatever the outcome above.
			statusGroupPanel.Focus();
		}

		private void btnCheckCardNumber(object sender, EventArgs e)
		{
			// The returned type string picks which checkbox to set; the fallback string from
			// GetCreditCardType sets all five together.
			string creditCardType = GetCreditCardType(cardNumberBox.Text);
			if (creditCardType == Utilities.ResourceStrings.Get(25309))
			{
				dinersTypeCheckBox.Checked = Utilities.Constants.Get(7428) != 0;
			}
			else if (creditCardType == Utilities.ResourceStrings.Get(25318))
			{
				amexTypeCheckBox.Checked = Utilities.Constants.Get(7432) != 0;
			}
			else if (creditCardType == Utilities.ResourceStrings.Get(25331))
			{
				mastercardTypeCheckBox.Checked = Utilities.Constants.Get(7436) != 0;
			}
			else if (creditCardType == Utilities.ResourceStrings.Get(25350))
			{
				status1CheckBox.Checked = Utilities.Constants.Get(7440) != 0;
			}
			else if (creditCardType == Utilities.ResourceStrings.Get(25363))
			{
				discoverTypeCheckBox.Checked = Utilities.Constants.Get(7444) != 0;
			}
			else if (creditCardType == Utilities.ResourceStrings.Get(25380))
			{
				amexTypeCheckBox.Checked = Utilities.Constants.Get(7448) != 0;
				discoverTypeCheckBox.Checked = Utilities.Constants.Get(7452) != 0;
				status1CheckBox.Checked = Utilities.Constants.Get(7456) != 0;
				mastercardTypeCheckBox.Checked = Utilities.Constants.Get(7460) != 0;
				dinersTypeCheckBox.Checked = Utilities.Constants.Get(7464) != 0;
			}
			cardNumberBox.Focus();
			// The empty catch discards any exception from moving the caret to the end of the text.
			try
			{
				cardNumberBox.SelectionStart = cardNumberBox.Text.Length;
			}
			catch
			{
			}
		}

		public string GetCreditCardType(string CreditCardNumber)
		{
			// Patterns are rebuilt from resource strings on every call and tested in a fixed
			// order, so a number matching several takes the earliest pattern's type.
			Regex regex = new Regex(Utilities.ResourceStrings.Get(25395));
			Regex regex2 = new Regex(Utilities.ResourceStrings.Get(25454));
			Regex regex3 = new Regex(Utilities.ResourceStrings.Get(25489));
			Regex regex4 = new Regex(Utilities.ResourceStrings.Get(25522));
			Regex regex5 = new Regex(Utilities.ResourceStrings.Get(25587));
			if (regex.IsMatch(CreditCardNumber))
			{
				return Utilities.ResourceStrings.Get(25309);
			}
			if (regex2.IsMatch(CreditCardNumber))
			{
				return Utilities.ResourceStrings.Get(25318);
			}
			if (regex3.IsMatch(CreditCardNumber))
			{
				return Utilities.ResourceStrings.Get(25363);
			}
			if (regex4.IsMatch(CreditCardNumber))
			{
				return Utilities.ResourceStrings.Get(25350);
			}
			if (regex5.IsMatch(CreditCardNumber))
			{
				return Utilities.ResourceStrings.Get(25331);
			}
			// No pattern matched, so the fallback string is returned.
			return Utilities.ResourceStrings.Get(25380);
		}

		private void txtGovAmount_TextChanged(object sender, EventArgs e)
		{
			// num tracks the same scan position as i, each advanced by its own looked-up step.
			int num = Utilities.Constants.Get(7468);
			string text = formattedCardBox.Text;
			int i = Utilities.Constants.Get(7472);
			while (i < text.Length)
			{
				char c = text[i];
				// IndexOf returns -1 when c is absent from the resource string, so which
				// characters get stripped depends on the constant compared against.
				if (Utilities.ResourceStrings.Get(25705).IndexOf(c) == Utilities.Constants.Get(7476))
				{
					// Replace removes every occurrence of c, not only the one at index i.
					formattedCardBox.Text = formattedCardBox.Text.Replace(c.ToString(), "");
					// If the scan position now equals the shortened text's length, the caret is
					// set using an added offset; otherwise it goes to the scan position.
					if (num == formattedCardBox.Text.Length)
					{
						formattedCardBox.SelectionStart = num + Utilities.Constants.Get(7480);
					}
					else
					{
						formattedCardBox.SelectionStart = num;
					}
					// alertCounter accumulates across calls and is passed into each created alert.
					alertCounter += Utilities.Constants.Get(7484);
					Utilities.SingletonHolder0633.Show(Utilities.AlertFactory.Create(Utilities.ResourceStrings.Get(25728), alertCounter, Utilities.Constants.Get(7488), Utilities.Constants.Get(7492), (eDesktopAlertColor)Utilities.Constants.Get(7496), (eAlertPosition)Utilities.Constants.Get(7500)));
					// Only the first offending character is handled in one pass.
					break;
				}
				num += Utilities.Constants.Get(7504);
				i += Utilities.Constants.Get(7508);
			}
		}
	}
}
