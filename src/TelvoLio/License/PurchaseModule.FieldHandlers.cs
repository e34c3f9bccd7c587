/*
 * Event handlers for a purchase form's input controls, plus a builder that turns their contents
 * into a Customer_Info record. While the user types, GetCardType classifies the text of
 * cbb5bacb8e59d4497b8ff21bab02ec6cf to pick the image shown in cb9dc827c72ee2be1f1f5de0e65c8a50a.
 * Typing in ce767a3fbc46546ac9b997429e22b3ba3 refills two other controls by zip and can move focus
 * on to cbb5bacb8e59d4497b8ff21bab02ec6cf. Enter handlers reset a field's text, alignment and
 * color, and Leave handlers title-case free text. The purchase click runs ValidateChildren first
 * and only then builds the record and passes it to ProcessPurchase.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TelvoLio.Models;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.License;

public partial class PurchaseModule : OfficeForm
{
	/// <summary>
	/// Compares the GetCardType result against six stored strings in turn. The first three matches
	/// each set their own card image. The next three set the unknown image and raise a toast.
	/// Anything else only sets the unknown image. This runs on every text change, so the image
	/// follows partial input as it is typed.
	/// </summary>
	private void CardNumberTextBox_TextChanged(object sender, EventArgs e)
	{
		string text = GetCardType(cbb5bacb8e59d4497b8ff21bab02ec6cf.Text);
		if (!(text == ProtectedStrings.Get(245192)))
		{
			if (!(text == ProtectedStrings.Get(245201)))
			{
				if (!(text == ProtectedStrings.Get(245244)))
				{
					if (!(text == ProtectedStrings.Get(245263)))
					{
						if (!(text == ProtectedStrings.Get(245231)))
						{
							if (!(text == ProtectedStrings.Get(245214)))
							{
								// Fallback when no stored string matches: only the unknown image
								// is set and no toast is shown.
								cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Properties.Resources.CardTypeUnknownImage;
							}
							else
							{
								cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Properties.Resources.CardTypeUnknownImage;
								cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Properties.Resources.CardTypeUnknownImage;
								// ToastNotification's appearance properties are static, so each
								// branch sets its own colors and font right before Show. The three
								// toast branches share the same message but take their own font
								// size, duration and position values.
								ToastNotification.ToastBackColor = Color.FromArgb(ProtectedValues.GetInt32(52340), ProtectedValues.GetInt32(52344), ProtectedValues.GetInt32(52348));
								ToastNotification.ToastForeColor = Color.FromArgb(ProtectedValues.GetInt32(52352), ProtectedValues.GetInt32(52356), ProtectedValues.GetInt32(52360));
								ToastNotification.CustomGlowColor = Color.FromArgb(ProtectedValues.GetInt32(52364), ProtectedValues.GetInt32(52368), ProtectedValues.GetInt32(52372));
								ToastNotification.ToastFont = new Font(ProtectedStrings.Get(245285), ProtectedValues.GetSingle(52376));
								ToastNotification.Show(this, ProtectedStrings.Get(245316), ProtectedValues.GetInt32(52380), (eToastPosition)ProtectedValues.GetInt32(52384));
							}
						}
						else
						{
							cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Properties.Resources.CardTypeUnknownImage;
							cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Properties.Resources.CardTypeUnknownImage;
							ToastNotification.ToastBackColor = Color.FromArgb(ProtectedValues.GetInt32(52292), ProtectedValues.GetInt32(52296), ProtectedValues.GetInt32(52300));
							ToastNotification.ToastForeColor = Color.FromArgb(ProtectedValues.GetInt32(52304), ProtectedValues.GetInt32(52308), ProtectedValues.GetInt32(52312));
							ToastNotification.CustomGlowColor = Color.FromArgb(ProtectedValues.GetInt32(52316), ProtectedValues.GetInt32(52320), ProtectedValues.GetInt32(52324));
							ToastNotification.ToastFont = new Font(ProtectedStrings.Get(245285), ProtectedValues.GetSingle(52328));
							ToastNotification.Show(this, ProtectedStrings.Get(245316), ProtectedValues.GetInt32(52332), (eToastPosition)ProtectedValues.GetInt32(52336));
						}
					}
					else
					{
						cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Properties.Resources.CardTypeUnknownImage;
						ToastNotification.ToastBackColor = Color.FromArgb(ProtectedValues.GetInt32(52244), ProtectedValues.GetInt32(52248), ProtectedValues.GetInt32(52252));
						ToastNotification.ToastForeColor = Color.FromArgb(ProtectedValues.GetInt32(52256), ProtectedValues.GetInt32(52260), ProtectedValues.GetInt32(52264));
						ToastNotification.CustomGlowColor = Color.FromArgb(ProtectedValues.GetInt32(52268), ProtectedValues.GetInt32(52272), ProtectedValues.GetInt32(52276));
						ToastNotification.ToastFont = new Font(ProtectedStrings.Get(245285), ProtectedValues.GetSingle(52280));
						ToastNotification.Show(this, ProtectedStrings.Get(245316), ProtectedValues.GetInt32(52284), (eToastPosition)ProtectedValues.GetInt32(52288));
					}
				}
				else
				{
					cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Properties.Resources.CardType3Image;
				}
			}
			else
			{
				cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Properties.Resources.CardType2Image;
			}
		}
		else
		{
			cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Properties.Resources.CardType1Image;
		}
	}

	private void ZipTextBox_TextChanged(object sender, EventArgs e)
	{
		// Both calls receive the current, possibly partial, zip text, so the two controls are
		// refilled on every keystroke.
		c6d89cb3099c8a929e0960c60bc9d34e2.FillByZip(c6a5ec5fb9287ff9c9c4a27be09c6a7c0.zips, ce767a3fbc46546ac9b997429e22b3ba3.Text);
		c9fbad1a66fcfce500c92f5439ce39ebd.FillByZip(c5c36c098397c9ed9e3a69271e2c26570.zipsCity, ce767a3fbc46546ac9b997429e22b3ba3.Text);
		// Focus moves to cbb5bacb8e59d4497b8ff21bab02ec6cf only when the length equals the stored
		// value exactly, and only after both refills have run.
		if (ce767a3fbc46546ac9b997429e22b3ba3.Text.Length == ProtectedValues.GetInt32(52388))
		{
			cbb5bacb8e59d4497b8ff21bab02ec6cf.Focus();
		}
	}

	private void CardNumberTextBox_Enter(object sender, EventArgs e)
	{
		// Clearing on entry discards whatever the field held, so returning to the field erases
		// earlier input. Black replaces any other fore color the field had.
		cbb5bacb8e59d4497b8ff21bab02ec6cf.Text = string.Empty;
		cbb5bacb8e59d4497b8ff21bab02ec6cf.TextAlign = (HorizontalAlignment)ProtectedValues.GetInt32(52392);
		cbb5bacb8e59d4497b8ff21bab02ec6cf.ForeColor = Color.Black;
	}

	private void NameTextBox_Leave(object sender, EventArgs e)
	{
		// ToTitleCase follows the current culture and leaves words that are entirely uppercase
		// unchanged.
		cf54d53f9d9217ede09e30992165ab676.Text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(cf54d53f9d9217ede09e30992165ab676.Text);
	}

	private void AddressTextBox_Leave(object sender, EventArgs e)
	{
		c9429912c39018be6b6bceaa32f24e419.Text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(c9429912c39018be6b6bceaa32f24e419.Text);
	}

	private void CardCodeTextBox_Enter(object sender, EventArgs e)
	{
		cee44626786c5b1204db373cb05d052c3.Text = string.Empty;
		cee44626786c5b1204db373cb05d052c3.TextAlign = (HorizontalAlignment)ProtectedValues.GetInt32(52396);
		cee44626786c5b1204db373cb05d052c3.ForeColor = Color.Black;
	}

	private void PurchaseModule_Activated(object sender, EventArgs e)
	{
		// Skipped once FormDisposing is set, so activation during teardown does not touch the
		// controls.
		if (!FormDisposing)
		{
			// Enabled depends only on whether the stored integer is nonzero. The same control
			// supplies the SelectedItem used for the expiration date.
			cdb3710abc1edd6732ac0a285eb987ed3.Enabled = ProtectedValues.GetInt32(52400) != 0;
			Cursor.Current = Cursors.Default;
		}
	}

	private void PurchaseButton_Click(object sender, EventArgs e)
	{
		// ValidateChildren returns false if any child's Validating handler cancels, and in that
		// case nothing is built or sent.
		if (ValidateChildren())
		{
			ProcessPurchase(ProtectedStrings.Get(242732), ProtectedStrings.Get(242749), BuildCustomerInfo());
		}
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void ZipTextBox_Enter(object sender, EventArgs e)
	{
		ce767a3fbc46546ac9b997429e22b3ba3.Text = string.Empty;
		ce767a3fbc46546ac9b997429e22b3ba3.TextAlign = (HorizontalAlignment)ProtectedValues.GetInt32(52404);
		ce767a3fbc46546ac9b997429e22b3ba3.ForeColor = Color.Black;
	}

	/// <summary>
	/// Copies control contents into a new Customer_Info. Name, company, address and email are
	/// trimmed, while card number, code and zip are taken exactly as typed.
	/// </summary>
	private Customer_Info BuildCustomerInfo()
	{
		Customer_Info customer_Info = new Customer_Info();
		customer_Info.CardNumber = cbb5bacb8e59d4497b8ff21bab02ec6cf.Text;
		// The inner call merges c1a85aa17bdf9193e0351e2994a2c12f3.SelectedValue and
		// cdb3710abc1edd6732ac0a285eb987ed3.SelectedItem through a stored pattern. The outer call
		// then formats that result again with no arguments.
		customer_Info.ExpirationDate = string.Format(string.Format(ProtectedStrings.Get(113130), c1a85aa17bdf9193e0351e2994a2c12f3.SelectedValue, cdb3710abc1edd6732ac0a285eb987ed3.SelectedItem), Array.Empty<object>());
		customer_Info.CardCode = cee44626786c5b1204db373cb05d052c3.Text;
		customer_Info.Name = cf54d53f9d9217ede09e30992165ab676.Text.Trim();
		customer_Info.Company = c14414bdad93341e7c76e90043cdbf5ef.Text.Trim();
		customer_Info.Address = c9429912c39018be6b6bceaa32f24e419.Text.Trim();
		// Convert.ToString yields an empty string for a null SelectedValue rather than throwing.
		customer_Info.City = Convert.ToString(cdc7bb1c0d21603971b3e6fa2b5ab819d.SelectedValue);
		customer_Info.State = Convert.ToString(c6c8196d1fe61400a1f31608987eb5cb9.SelectedValue);
		customer_Info.Zip = ce767a3fbc46546ac9b997429e22b3ba3.Text;
		// Country comes from a fixed stored string and phone is always empty, whatever the user
		// entered.
		customer_Info.Country = ProtectedStrings.Get(11254);
		customer_Info.Phone = string.Empty;
		customer_Info.Email = cf73f3991df1108c93001bb34fc92fb58.Text.Trim();
		// Amount is the current-culture string form of ce7eec58bf361ccc50c121272329698a2.
		customer_Info.Amount = Convert.ToString(ce7eec58bf361ccc50c121272329698a2);
		return customer_Info;
	}
}
