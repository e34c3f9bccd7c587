/*
 * Builds a DataTable of twenty calendar dates in pairs, one in the current year and one in a year
 * offset from it by a stored value. Every month, day, weekday, occurrence, offset and shift comes
 * from ResourceBlob reads at fixed offsets, so the resulting dates depend wholly on those stored
 * values. Some rows hold a plain month-and-day date, others a date resolved by GetNthWeekday. A
 * final pass moves dates that land on a stored weekday or on Sunday, then accepts all changes.
 * ClearTextBox empties the text of whichever control raised the event.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using PdfExport;

namespace TelvoLio.StateHold
{
	public partial class StateWaiting : OfficeForm
	{
		/// <summary>
		/// Each added row fills one slot of its value array with a date and leaves the other slots
		/// null, so those columns get their default values when the row is added.
		/// </summary>
		private DataTable BuildCalendarTable()
		{
			DataTable dataTable = Hours.GetTable();
			// The column is appended after the columns Hours.GetTable supplies, so the stored
			// index each row uses must point at it. The stored array length must not exceed the
			// column count, or Rows.Add throws ArgumentException.
			DataColumn column = dataTable.Columns.Add("date", typeof(DateTime));
			// These five values are passed only as the occurrence argument of GetNthWeekday, and
			// each one is shared by a current-year row and its next-year partner.
			int hour = ResourceBlob.ReadInt32(9536);
			int hour2 = ResourceBlob.ReadInt32(9540);
			int hour3 = ResourceBlob.ReadInt32(9544);
			int hour4 = ResourceBlob.ReadInt32(9548);
			int hour5 = ResourceBlob.ReadInt32(9552);
			// now is later reused as a scratch variable inside the adjustment loop.
			DateTime now = DateTime.Now;
			int year = now.Year;
			// The year passed to each DateTime constructor must stay within 1 to 9999, or it
			// throws ArgumentOutOfRangeException.
			int nextYear = year + ResourceBlob.ReadInt32(9556);
			DataRowCollection rows = dataTable.Rows;
			object[] memberValue = new object[ResourceBlob.ReadInt32(9560)];
			// Every row follows this shape: an array of stored length with the date at a stored
			// index. The stored month and day must form a valid date in that year, or new DateTime
			// throws.
			memberValue[ResourceBlob.ReadInt32(9564)] = new DateTime(year, ResourceBlob.ReadInt32(9568), ResourceBlob.ReadInt32(9572));
			rows.Add(memberValue);
			DataRowCollection rows2 = dataTable.Rows;
			object[] memberValue2 = new object[ResourceBlob.ReadInt32(9576)];
			memberValue2[ResourceBlob.ReadInt32(9580)] = new DateTime(nextYear, ResourceBlob.ReadInt32(9584), ResourceBlob.ReadInt32(9588));
			rows2.Add(memberValue2);
			DataRowCollection rows3 = dataTable.Rows;
			object[] memberValue3 = new object[ResourceBlob.ReadInt32(9592)];
			// GetNthWeekday keeps only the year and month of this starting date; the stored day
			// affects only whether the constructor accepts the date.
			memberValue3[ResourceBlob.ReadInt32(9596)] = GetNthWeekday(new DateTime(year, ResourceBlob.ReadInt32(9600), ResourceBlob.ReadInt32(9604)), (DayOfWeek)ResourceBlob.ReadInt32(9608), hour3);
			rows3.Add(memberValue3);
			DataRowCollection rows4 = dataTable.Rows;
			object[] memberValue4 = new object[ResourceBlob.ReadInt32(9612)];
			memberValue4[ResourceBlob.ReadInt32(9616)] = GetNthWeekday(new DateTime(nextYear, ResourceBlob.ReadInt32(9620), ResourceBlob.ReadInt32(9624)), (DayOfWeek)ResourceBlob.ReadInt32(9628), hour3);
			rows4.Add(memberValue4);
			DataRowCollection rows5 = dataTable.Rows;
			object[] memberValue5 = new object[ResourceBlob.ReadInt32(9632)];
			memberValue5[ResourceBlob.ReadInt32(9636)] = GetNthWeekday(new DateTime(year, ResourceBlob.ReadInt32(9640), ResourceBlob.ReadInt32(9644)), (DayOfWeek)ResourceBlob.ReadInt32(9648), hour3);
			rows5.Add(memberValue5);
			DataRowCollection rows6 = dataTable.Rows;
			object[] memberValue6 = new object[ResourceBlob.ReadInt32(9652)];
			memberValue6[ResourceBlob.ReadInt32(9656)] = GetNthWeekday(new DateTime(nextYear, ResourceBlob.ReadInt32(9660), ResourceBlob.ReadInt32(9664)), (DayOfWeek)ResourceBlob.ReadInt32(9668), hour3);
			rows6.Add(memberValue6);
			DataRowCollection rows7 = dataTable.Rows;
			object[] memberValue7 = new object[ResourceBlob.ReadInt32(9672)];
			memberValue7[ResourceBlob.ReadInt32(9676)] = GetNthWeekday(new DateTime(year, ResourceBlob.ReadInt32(9680), ResourceBlob.ReadInt32(9684)), (DayOfWeek)ResourceBlob.ReadInt32(9688), hour5);
			rows7.Add(memberValue7);
			DataRowCollection rows8 = dataTable.Rows;
			object[] memberValue8 = new object[ResourceBlob.ReadInt32(9692)];
			memberValue8[ResourceBlob.ReadInt32(9696)] = GetNthWeekday(new DateTime(nextYear, ResourceBlob.ReadInt32(9700), ResourceBlob.ReadInt32(9704)), (DayOfWeek)ResourceBlob.ReadInt32(9708), hour5);
			rows8.Add(memberValue8);
			DataRowCollection rows9 = dataTable.Rows;
			object[] memberValue9 = new object[ResourceBlob.ReadInt32(9712)];
			memberValue9[ResourceBlob.ReadInt32(9716)] = new DateTime(year, ResourceBlob.ReadInt32(9720), ResourceBlob.ReadInt32(9724));
			rows9.Add(memberValue9);
			DataRowCollection rows10 = dataTable.Rows;
			object[] memberValue10 = new object[ResourceBlob.ReadInt32(9728)];
			memberValue10[ResourceBlob.ReadInt32(9732)] = new DateTime(nextYear, ResourceBlob.ReadInt32(9736), ResourceBlob.ReadInt32(9740));
			rows10.Add(memberValue10);
			DataRowCollection rows11 = dataTable.Rows;
			object[] memberValue11 = new object[ResourceBlob.ReadInt32(9744)];
			memberValue11[ResourceBlob.ReadInt32(9748)] = GetNthWeekday(new DateTime(year, ResourceBlob.ReadInt32(9752), ResourceBlob.ReadInt32(9756)), (DayOfWeek)ResourceBlob.ReadInt32(9760), hour);
			rows11.Add(memberValue11);
			DataRowCollection rows12 = dataTable.Rows;
			object[] memberValue12 = new object[ResourceBlob.ReadInt32(9764)];
			memberValue12[ResourceBlob.ReadInt32(9768)] = GetNthWeekday(new DateTime(nextYear, ResourceBlob.ReadInt32(9772), ResourceBlob.ReadInt32(9776)), (DayOfWeek)ResourceBlob.ReadInt32(9780), hour);
			rows12.Add(memberValue12);
			DataRowCollection rows13 = dataTable.Rows;
			object[] memberValue13 = new object[ResourceBlob.ReadInt32(9784)];
			memberValue13[ResourceBlob.ReadInt32(9788)] = GetNthWeekday(new DateTime(year, ResourceBlob.ReadInt32(9792), ResourceBlob.ReadInt32(9796)), (DayOfWeek)ResourceBlob.ReadInt32(9800), hour2);
			rows13.Add(memberValue13);
			DataRowCollection rows14 = dataTable.Rows;
			object[] memberValue14 = new object[ResourceBlob.ReadInt32(9804)];
			memberValue14[ResourceBlob.ReadInt32(9808)] = GetNthWeekday(new DateTime(nextYear, ResourceBlob.ReadInt32(9812), ResourceBlob.ReadInt32(9816)), (DayOfWeek)ResourceBlob.ReadInt32(9820), hour2);
			rows14.Add(memberValue14);
			DataRowCollection rows15 = dataTable.Rows;
			object[] memberValue15 = new object[ResourceBlob.ReadInt32(9824)];
			memberValue15[ResourceBlob.ReadInt32(9828)] = new DateTime(year, ResourceBlob.ReadInt32(9832), ResourceBlob.ReadInt32(9836));
			rows15.Add(memberValue15);
			DataRowCollection rows16 = dataTable.Rows;
			object[] memberValue16 = new object[ResourceBlob.ReadInt32(9840)];
			memberValue16[ResourceBlob.ReadInt32(9844)] = new DateTime(nextYear, ResourceBlob.ReadInt32(9848), ResourceBlob.ReadInt32(9852));
			rows16.Add(memberValue16);
			DataRowCollection rows17 = dataTable.Rows;
			object[] memberValue17 = new object[ResourceBlob.ReadInt32(9856)];
			memberValue17[ResourceBlob.ReadInt32(9860)] = GetNthWeekday(new DateTime(year, ResourceBlob.ReadInt32(9864), ResourceBlob.ReadInt32(9868)), (DayOfWeek)ResourceBlob.ReadInt32(9872), hour4);
			rows17.Add(memberValue17);
			DataRowCollection rows18 = dataTable.Rows;
			object[] memberValue18 = new object[ResourceBlob.ReadInt32(9876)];
			memberValue18[ResourceBlob.ReadInt32(9880)] = GetNthWeekday(new DateTime(nextYear, ResourceBlob.ReadInt32(9884), ResourceBlob.ReadInt32(9888)), (DayOfWeek)ResourceBlob.ReadInt32(9892), hour4);
			rows18.Add(memberValue18);
			DataRowCollection rows19 = dataTable.Rows;
			object[] memberValue19 = new object[ResourceBlob.ReadInt32(9896)];
			memberValue19[ResourceBlob.ReadInt32(9900)] = new DateTime(year, ResourceBlob.ReadInt32(9904), ResourceBlob.ReadInt32(9908));
			rows19.Add(memberValue19);
			DataRowCollection rows20 = dataTable.Rows;
			object[] memberValue20 = new object[ResourceBlob.ReadInt32(9912)];
			memberValue20[ResourceBlob.ReadInt32(9916)] = new DateTime(nextYear, ResourceBlob.ReadInt32(9920), ResourceBlob.ReadInt32(9924));
			rows20.Add(memberValue20);
			// SetField edits rows in place without adding or removing any, so enumerating Rows
			// while changing values is allowed.
			foreach (DataRow dataRow in dataTable.Rows)
			{
				now = (DateTime)dataRow["date"];
				if ((int)now.DayOfWeek == ResourceBlob.ReadInt32(9928))
				{
					DataRow row = dataRow;
					string columnName = "date";
					now = (DateTime)dataRow["date"];
					row.SetField(columnName, now.AddDays(ResourceBlob.ReadDouble(9932)));
				}
				// The date is read again after the first shift, so a date the first rule moved
				// onto Sunday is shifted a second time by the Sunday rule.
				now = (DateTime)dataRow["date"];
				if (now.DayOfWeek == DayOfWeek.Sunday)
				{
					DataRow row2 = dataRow;
					string columnName2 = "date";
					now = (DateTime)dataRow["date"];
					row2.SetField(columnName2, now.AddDays(ResourceBlob.ReadDouble(9940)));
				}
			}
			// AcceptChanges marks every row Unchanged, so later change tracking sees neither the
			// adds nor the shifts as pending edits.
			dataTable.AcceptChanges();
			return dataTable;
		}

		private static DateTime GetNthWeekday(DateTime date, DayOfWeek dayOfWeek, int occurrence)
		{
			// The anchor is a stored day of the given month; the incoming day of month is ignored.
			DateTime dateTime = new DateTime(date.Year, date.Month, ResourceBlob.ReadInt32(9948));
			int num = ResourceBlob.ReadInt32(9952);
			// Only the DayOfWeek of dateTime2 is used; the requested weekday enters the
			// calculation through how far this date is moved from the anchor.
			DateTime dateTime2 = dateTime.AddDays(ResourceBlob.ReadInt32(9956) * ((int)dayOfWeek + ResourceBlob.ReadInt32(9960)));
			// DayOfWeek converts to 0 for Sunday through 6 for Saturday, so the anchor is moved by
			// num minus that weekday number.
			DateTime result = dateTime.AddDays(num - (int)dateTime2.DayOfWeek);
			// The result then steps by a stored day count once for each occurrence beyond a stored
			// base value.
			result = result.AddDays((occurrence - ResourceBlob.ReadInt32(9964)) * ResourceBlob.ReadInt32(9968));
			// A result at or past the anchor moved by a stored number of months is pulled back by
			// a stored day count, which keeps an overrunning occurrence from landing in a later
			// month.
			if (result >= dateTime.AddMonths(ResourceBlob.ReadInt32(9972)))
			{
				result = result.AddDays(ResourceBlob.ReadDouble(9976));
			}
			return result;
		}

		/// <summary>
		/// The sender is cast with as, so a sender that is not a TextBoxBase yields null and the
		/// assignment throws NullReferenceException.
		/// </summary>
		private void ClearTextBox(object sender, EventArgs eventArgs)
		{
			(sender as TextBoxBase).Text = String.Empty;
		}
	}
}
