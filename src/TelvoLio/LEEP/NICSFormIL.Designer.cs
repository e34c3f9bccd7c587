using DevComponents.DotNetBar;
using System.Data;
using System;
using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class NICSFormIL : OfficeForm
    {

        private DataTable BuildDateTable() 
        {
            DataTable data = new DataTable();
            data.Columns.Add("Date", typeof(DateTime));

            int occurrenceA = ResourceBlob.ReadInt32(26692);
            int occurrenceB = ResourceBlob.ReadInt32(26696);
            int occurrenceC = ResourceBlob.ReadInt32(26700);
            int occurrenceD = ResourceBlob.ReadInt32(26704);
            int occurrenceE = ResourceBlob.ReadInt32(26708);
            DateTime today = DateTime.Now;
            int year = today.Year;
            int nextYear = year + ResourceBlob.ReadInt32(26712);

            data.Rows.Add(new DateTime(year, ResourceBlob.ReadInt32(26724), ResourceBlob.ReadInt32(26728)));
            data.Rows.Add(new DateTime(nextYear, ResourceBlob.ReadInt32(26740), ResourceBlob.ReadInt32(26744)));
            data.Rows.Add(GetNthWeekday(new DateTime(year, ResourceBlob.ReadInt32(26756), ResourceBlob.ReadInt32(26760)), (DayOfWeek)ResourceBlob.ReadInt32(26764), occurrenceC));
            data.Rows.Add(GetNthWeekday(new DateTime(nextYear, ResourceBlob.ReadInt32(26776), ResourceBlob.ReadInt32(26780)), (DayOfWeek)ResourceBlob.ReadInt32(26784), occurrenceC));
            data.Rows.Add(GetNthWeekday(new DateTime(year, ResourceBlob.ReadInt32(26796), ResourceBlob.ReadInt32(26800)), (DayOfWeek)ResourceBlob.ReadInt32(26804), occurrenceC));
            data.Rows.Add(GetNthWeekday(new DateTime(nextYear, ResourceBlob.ReadInt32(26816), ResourceBlob.ReadInt32(26820)), (DayOfWeek)ResourceBlob.ReadInt32(26824), occurrenceC));
            data.Rows.Add(GetNthWeekday(new DateTime(year, ResourceBlob.ReadInt32(26836), ResourceBlob.ReadInt32(26840)), (DayOfWeek)ResourceBlob.ReadInt32(26844), occurrenceE));
            data.Rows.Add(GetNthWeekday(new DateTime(nextYear, ResourceBlob.ReadInt32(26856), ResourceBlob.ReadInt32(26860)), (DayOfWeek)ResourceBlob.ReadInt32(26864), occurrenceE));
            data.Rows.Add(new DateTime(year, ResourceBlob.ReadInt32(26876), ResourceBlob.ReadInt32(26880)));
            data.Rows.Add(new DateTime(nextYear, ResourceBlob.ReadInt32(26892), ResourceBlob.ReadInt32(26896)));
            data.Rows.Add(GetNthWeekday(new DateTime(year, ResourceBlob.ReadInt32(26908), ResourceBlob.ReadInt32(26912)), (DayOfWeek)ResourceBlob.ReadInt32(26916), occurrenceA));
            data.Rows.Add(GetNthWeekday(new DateTime(nextYear, ResourceBlob.ReadInt32(26928), ResourceBlob.ReadInt32(26932)), (DayOfWeek)ResourceBlob.ReadInt32(26936), occurrenceA));
            data.Rows.Add(GetNthWeekday(new DateTime(year, ResourceBlob.ReadInt32(26948), ResourceBlob.ReadInt32(26952)), (DayOfWeek)ResourceBlob.ReadInt32(26956), occurrenceB));
            data.Rows.Add(GetNthWeekday(new DateTime(nextYear, ResourceBlob.ReadInt32(26968), ResourceBlob.ReadInt32(26972)), (DayOfWeek)ResourceBlob.ReadInt32(26976), occurrenceB));
            data.Rows.Add(new DateTime(year, ResourceBlob.ReadInt32(26988), ResourceBlob.ReadInt32(26992)));
            data.Rows.Add(new DateTime(nextYear, ResourceBlob.ReadInt32(27004), ResourceBlob.ReadInt32(27008)));
            data.Rows.Add(GetNthWeekday(new DateTime(year, ResourceBlob.ReadInt32(27020), ResourceBlob.ReadInt32(27024)), (DayOfWeek)ResourceBlob.ReadInt32(27028), occurrenceD));
            data.Rows.Add(GetNthWeekday(new DateTime(nextYear, ResourceBlob.ReadInt32(27040), ResourceBlob.ReadInt32(27044)), (DayOfWeek)ResourceBlob.ReadInt32(27048), occurrenceD));
            data.Rows.Add(new DateTime(year, ResourceBlob.ReadInt32(27060), ResourceBlob.ReadInt32(27064)));
            data.Rows.Add(new DateTime(nextYear, ResourceBlob.ReadInt32(27076), ResourceBlob.ReadInt32(27080)));


            foreach (DataRow row in data.Rows)
            {
                if ((int)((DateTime)row["Date"]).DayOfWeek == ResourceBlob.ReadInt32(27084))
                {
                    row["Date"] = ((DateTime)row["Date"]).AddDays(ResourceBlob.ReadDouble(27088));
                }
                if (((DateTime)row["Date"]).DayOfWeek == DayOfWeek.Sunday)
                {
                    row["Date"] = ((DateTime)row["Date"]).AddDays(ResourceBlob.ReadDouble(27096));
                }
            }
            data.AcceptChanges();
            return data;
        }
        
        static DateTime GetNthWeekday(DateTime date, DayOfWeek dayOfWeek, int n) {
            DateTime first = new DateTime(date.Year, date.Month, ResourceBlob.ReadInt32(27104));
            int baseOffset = ResourceBlob.ReadInt32(27108);
            DateTime shifted = first.AddDays(ResourceBlob.ReadInt32(27112) * ((int)dayOfWeek + ResourceBlob.ReadInt32(27116)));

            DateTime result = first.AddDays(baseOffset - (int)shifted.DayOfWeek);
            result = result.AddDays((n - ResourceBlob.ReadInt32(27120)) * ResourceBlob.ReadInt32(27124));
            if (result >= first.AddMonths(ResourceBlob.ReadInt32(27128))) 
            {
                result = result.AddDays(ResourceBlob.ReadDouble(27132));
            }
            return result;
        }
    }
}
