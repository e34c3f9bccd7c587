/*
 * Supports the Electronic4473 control with refresh, reset and summary helpers and a weekday-based
 * date calculation. RefreshOpenForms pushes a refresh into every open Inquiry and ReferenceReport
 * window. ResetForm returns the entry fields, date, firearm grid and action controls to a starting
 * state and sets IsDirty. BuildFieldSummary runs on key events, recomputes IsDirty from four text
 * boxes and binds a joined label/value string to statusBindingSource. AddBusinessDays reads a
 * separator-delimited day list from a setting and walks back from a start date, using IsDayInList
 * to decide which days count.
 */
using TelvoLio.Inquire;
using TelvoLio.Utility;
using System;
using System.Linq;
using System.Windows.Forms;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
	public partial class Electronic4473 : UserControl
	{
		/// <summary>
		/// Static, so it reaches other windows only through Application.OpenForms. The type test is
		/// exact, so subclasses of Inquiry or ReferenceReport are skipped, and each match gets one
		/// call with a flag read from ConstantResolver.
		/// </summary>
		private static void RefreshOpenForms()
		{
			foreach (Form form in Application.OpenForms)
			{
				bool flag = form.GetType() == typeof(Inquiry);
				if (flag)
				{
					Inquiry inquiry = new Inquiry(Dictionary.InquiryType.INQUIRY, Dictionary.InquiryFormType.NONE, Dictionary.InquiryLogType.NONE);
					(form as Inquiry).RefreshData(ConstantResolver.ReadInt32(16844) != 0);
				}
			}
			foreach (Form form2 in Application.OpenForms)
			{
				bool flag2 = form2.GetType() == typeof(TelvoLio.VendorReport.ReferenceReport);
				if (flag2)
				{
					TelvoLio.VendorReport.ReferenceReport vendorReferenceReport = new TelvoLio.VendorReport.ReferenceReport(LogInfo.DBConnect, LogInfo.Settings, LogInfo.UserInfo);
					(form2 as TelvoLio.VendorReport.ReferenceReport).MatchBookings(ConstantResolver.ReadInt32(16848) != 0);
				}
			}
		}

		/// <summary>
		/// Shared handler that clears the Text of any TextBoxBase sender, such as a TextBox or
		/// RichTextBox.
		/// </summary>
		private void ClearTextBoxOnEvent(object sender, EventArgs e)
		{
			(sender as System.Windows.Forms.TextBoxBase).Text = string.Empty;
		}

		private void BuildFieldSummary(object sender, KeyEventArgs e)
		{
			// IsDirty gets one resolved flag when all four boxes are empty and another otherwise,
			// so it is recomputed from scratch on each key event.
			IsDirty = ((fourthSignatureBox.Text.Length == 0 && buyerBox.Text.Length == 0 && secondFieldBox.Text.Length == 0 && firstSignatureBox.Text.Length == 0) ? ConstantResolver.ReadInt32(16852) != 0 : ConstantResolver.ReadInt32(16856) != 0);
			// Each row pairs a DefaultValues label with one text box value, in the order fourth
			// signature, buyer, second field, first signature.
			string[,] array = new string[ConstantResolver.ReadInt32(16860), ConstantResolver.ReadInt32(16864)];
			array[ConstantResolver.ReadInt32(16868), ConstantResolver.ReadInt32(16872)] = DefaultValues.GetString(52002);
			array[ConstantResolver.ReadInt32(16876), ConstantResolver.ReadInt32(16880)] = fourthSignatureBox.Text;
			array[ConstantResolver.ReadInt32(16884), ConstantResolver.ReadInt32(16888)] = DefaultValues.GetString(52029);
			array[ConstantResolver.ReadInt32(16892), ConstantResolver.ReadInt32(16896)] = buyerBox.Text;
			array[ConstantResolver.ReadInt32(16900), ConstantResolver.ReadInt32(16904)] = DefaultValues.GetString(52058);
			array[ConstantResolver.ReadInt32(16908), ConstantResolver.ReadInt32(16912)] = secondFieldBox.Text;
			array[ConstantResolver.ReadInt32(16916), ConstantResolver.ReadInt32(16920)] = DefaultValues.GetString(52089);
			array[ConstantResolver.ReadInt32(16924), ConstantResolver.ReadInt32(16928)] = firstSignatureBox.Text;
			// num counts the entries appended so far; when it is nonzero the entry gains an extra
			// leading piece, so the first entry is formatted differently from the ones after it.
			int num = ConstantResolver.ReadInt32(16932);
			string text = string.Empty;
			for (int i = ConstantResolver.ReadInt32(16936); i < ConstantResolver.ReadInt32(16992); i += ConstantResolver.ReadInt32(16988))
			{
				// Rows whose checked cell is null or empty add nothing and leave num unchanged.
				if (!string.IsNullOrEmpty(array[i, ConstantResolver.ReadInt32(16940)]))
				{
					string entry;
					if (num != 0)
					{
						string[] parts = new string[ConstantResolver.ReadInt32(16944)];
						parts[ConstantResolver.ReadInt32(16948)] = DefaultValues.GetString(52112);
						parts[ConstantResolver.ReadInt32(16952)] = array[i, ConstantResolver.ReadInt32(16956)];
						parts[ConstantResolver.ReadInt32(16960)] = DefaultValues.GetString(52121);
						parts[ConstantResolver.ReadInt32(16964)] = array[i, ConstantResolver.ReadInt32(16968)];
						parts[ConstantResolver.ReadInt32(16972)] = DefaultValues.GetString(52128);
						entry = string.Concat(parts);
					}
					else
					{
						entry = string.Concat(array[i, ConstantResolver.ReadInt32(16976)], DefaultValues.GetString(52121), array[i, ConstantResolver.ReadInt32(16980)], DefaultValues.GetString(52128));
					}
					text += entry;
					num += ConstantResolver.ReadInt32(16984);
				}
			}
			// The whole summary is bound as one string, replacing any earlier DataSource.
			statusBindingSource.DataSource = text;
		}

		private void ResetForm()
		{
			lastNameBox.Enabled = ConstantResolver.ReadInt32(16996) != 0;
			firstNameBox.Enabled = ConstantResolver.ReadInt32(17000) != 0;
			nameBox.Enabled = ConstantResolver.ReadInt32(17004) != 0;
			birthDateBox.Enabled = ConstantResolver.ReadInt32(17008) != 0;
			cityBox.Enabled = ConstantResolver.ReadInt32(17012) != 0;
			phoneBox.Enabled = ConstantResolver.ReadInt32(17016) != 0;
			emailBox.Enabled = ConstantResolver.ReadInt32(17020) != 0;
			addressBox.Enabled = ConstantResolver.ReadInt32(17024) != 0;
			manufacturerBox.Enabled = ConstantResolver.ReadInt32(17028) != 0;
			nameBox.Text = string.Empty;
			firstNameBox.Text = string.Empty;
			lastNameBox.Text = string.Empty;
			birthDateBox.Text = string.Empty;
			emailBox.Text = string.Empty;
			manufacturerBox.Text = string.Empty;
			phoneBox.Text = string.Empty;
			cityBox.Text = string.Empty;
			addressBox.Text = string.Empty;
			// The date is moved to now only when the setting check returns false; otherwise the
			// date already shown is kept.
			using (DataAccess dataAccess = new DataAccess())
			{
				if (!dataAccess.CheckSetting(DefaultValues.GetString(52133), DefaultValues.GetString(52232)))
				{
					dateInput.Value = DateTime.Now;
				}
			}
			LoadFirearmItems(ConstantResolver.ReadInt32(17032));
			firearmsGrid.Refresh();
			actionPanel.Enabled = ConstantResolver.ReadInt32(17036) != 0;
			submitButton2.Enabled = ConstantResolver.ReadInt32(17040) != 0;
			// Set last, so nothing earlier in the reset can leave a different value behind.
			IsDirty = ConstantResolver.ReadInt32(17044) != 0;
		}

		private bool IsDayInList(DayOfWeek day, string[] days)
		{
			string[] array = days;
			for (int i = ConstantResolver.ReadInt32(17048); i < array.Length; i += ConstantResolver.ReadInt32(17056))
			{
				// Compares with the DayOfWeek enum name, such as "Monday", exactly and
				// case-sensitively, so list entries must use those names with no extra spaces.
				if (array[i] == day.ToString())
				{
					return ConstantResolver.ReadInt32(17052) != 0;
				}
			}
			return ConstantResolver.ReadInt32(17060) != 0;
		}

		private DateTime AddBusinessDays(DateTime startDate)
		{
			string closedDays;
			using (DataAccess dataAccess = new DataAccess())
			{
				closedDays = dataAccess.GetSettingByName(DefaultValues.GetString(52253));
			}
			char[] separators = new char[ConstantResolver.ReadInt32(17064)];
			separators[ConstantResolver.ReadInt32(17068)] = (char)ConstantResolver.ReadInt32(17072);
			// Split neither trims nor drops empty entries, and such entries never match a day
			// name.
			string[] array = closedDays.Split(separators);
			DateTime dateTime = startDate;
			// How many matching days the loop must find depends on whether startDate itself is in
			// the list.
			int num = IsDayInList(dateTime.DayOfWeek, array) ? ConstantResolver.ReadInt32(17080) : ConstantResolver.ReadInt32(17076);
			int num2 = ConstantResolver.ReadInt32(17084);
			// With no weekday in the list, no day could ever count, so the date is kept.
			if (!Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().Any(d => IsDayInList(d, array)))
			{
				return dateTime;
			}
			// Each pass tests startDate minus num2 days, then widens num2; on a day not in the
			// list j is pulled back, so listed days are what move the loop toward num. With only
			// Sunday listed, for example, the walk goes back day by day and only Sundays count.
			for (int j = ConstantResolver.ReadInt32(17088); j <= num; j += ConstantResolver.ReadInt32(17100))
			{
				dateTime = startDate.AddDays(-num2);
				if (!IsDayInList(dateTime.DayOfWeek, array))
				{
					j -= ConstantResolver.ReadInt32(17092);
				}
				num2 += ConstantResolver.ReadInt32(17096);
			}
			// The result is the last date tested, not startDate, unless the loop body never ran.
			return dateTime;
		}
	}
}
