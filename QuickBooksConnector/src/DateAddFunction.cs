/*
 * Provides DATEADD. The static constructor fills, once, a table mapping date-part names and
 * abbreviations to a private enum. Evaluate parses the amount and the date, looks up the
 * lower-cased date part, calls the matching DateConverter Add method and formats the result.
 * Microsecond and nanosecond are recognized names but raise errors, and unknown names fall to the
 * switch's default case.
 */
using System;

namespace QuickBooksConnector
{
  class DateAddFunction : SqlFunctionBase, FormatterBase
  {
    /// <summary>
    /// Several aliases map to one enum value, e.g. "yy", "yyyy" and "year" all give Year. Keys are
    /// lower case because Evaluate lower-cases the input before the lookup.
    /// </summary>
    static DateAddFunction()
    {
      ht_datepartTypes = new ValueMap();
      ht_datepartTypes.Add("year", (int)DatePart.Year);
      ht_datepartTypes.Add("yy", (int)DatePart.Year);
      ht_datepartTypes.Add("yyyy", (int)DatePart.Year);
      ht_datepartTypes.Add("quarter", (int)DatePart.Quarter);
      ht_datepartTypes.Add("qq", (int)DatePart.Quarter);
      ht_datepartTypes.Add("q", (int)DatePart.Quarter);
      ht_datepartTypes.Add("month", (int)DatePart.Month);
      ht_datepartTypes.Add("mm", (int)DatePart.Month);
      ht_datepartTypes.Add("m", (int)DatePart.Month);
      ht_datepartTypes.Add("dayofyear", (int)DatePart.DayOfYear);
      ht_datepartTypes.Add("dy", (int)DatePart.DayOfYear);
      ht_datepartTypes.Add("y", (int)DatePart.DayOfYear);
      ht_datepartTypes.Add("day", (int)DatePart.Day);
      ht_datepartTypes.Add("dd", (int)DatePart.Day);
      ht_datepartTypes.Add("d", (int)DatePart.Day);
      ht_datepartTypes.Add("week", (int)DatePart.Week);
      ht_datepartTypes.Add("wk", (int)DatePart.Week);
      ht_datepartTypes.Add("ww", (int)DatePart.Week);
      ht_datepartTypes.Add("weekday", (int)DatePart.Weekday);
      ht_datepartTypes.Add("dw", (int)DatePart.Weekday);
      ht_datepartTypes.Add("hour", (int)DatePart.Hour);
      ht_datepartTypes.Add("hh", (int)DatePart.Hour);
      ht_datepartTypes.Add("minute", (int)DatePart.Minute);
      ht_datepartTypes.Add("mi", (int)DatePart.Minute);
      ht_datepartTypes.Add("n", (int)DatePart.Minute);
      ht_datepartTypes.Add("second", (int)DatePart.Second);
      ht_datepartTypes.Add("ss", (int)DatePart.Second);
      ht_datepartTypes.Add("s", (int)DatePart.Second);
      ht_datepartTypes.Add("millisecond", (int)DatePart.Millisecond);
      ht_datepartTypes.Add("ms", (int)DatePart.Millisecond);
      ht_datepartTypes.Add("microsecond", (int)DatePart.Microsecond);
      ht_datepartTypes.Add("mcs", (int)DatePart.Microsecond);
      ht_datepartTypes.Add("nanosecond", (int)DatePart.Nanosecond);
      ht_datepartTypes.Add("ns", (int)DatePart.Nanosecond);
    }

    public string Describe()
    {
      string returnValue = "<rsb:info title='DATEADD (datepart , integer_number , date [, dateformat])' desc='Returns the datetime value that results from adding the specified number (a signed integer) to the specified date part of the date.'><ns prefix=SqlDate         name=http://www.formatters.example/formatters/string /><input name='datepart' desc='The part of the date to add the specified number to. The valid values and abbreviations are year (yy, yyyy), quarter (qq, q), month (mm, m), dayofyear (dy, y), day (dd, d), week (wk, ww), weekday (dw), hour (hh), minute (mi, n), second (ss, s), and millisecond (ms).' req=true/><input name='number' desc='The number to be added.' req=true/><input name='date' desc='The expression of the datetime data type.' /><input name='dateformat' desc='The optional output date format.' /><output desc='The new date.' xs:type='date'/></rsb:info>";
      return returnValue;
    }

    /// <summary>
    /// Adds a signed number to the given date part of a date
    /// </summary>
    /// <param name="args">The date part token, the number to add, the date and an optional output format</param>
    /// <returns>The new date as a string</returns>
    public override string Evaluate(string[] args)
    {
      // Three or four arguments are accepted: date part, amount, date and an optional output
      // format; fewer or more raise a SQL exception.
      if (args.Length < 3)
        throw Utilities.GetSQLException(StringHelpers.getFunctionName(this), "You must set one parameter.");
      if (args.Length > 4)
        throw Utilities.GetSQLException(StringHelpers.getFunctionName(this), "You must set one parameter.");

      // parse args
      int incBy = 0;
      // Int32.Parse rejects fractions and values outside the int range, so "1.5" or "3000000000"
      // produce the integer error with the raw text.
      try { incBy = Int32.Parse(args[1]); }
      catch (Exception)
      {
        throw Utilities.GetSQLException(StringHelpers.getFunctionName(this), "You must provide an integer. Provided [{0}].", args[1]);
      }
      DateConverter dateTime;
      // Any parse failure of the date, whatever its cause, is reported as an invalid datetime with
      // the supplied text.
      try { dateTime = DateConverter.Parse(args[2]); }
      catch (Exception)
      {
        throw Utilities.GetSQLException(StringHelpers.getFunctionName(this), "The value is not a valid datetime. Provided [{0}].", args[2]);
      }
      string outputFormat = null;
      if (args.Length > 3)
        outputFormat = args[3];

      // A null date part becomes an empty string, which is not a key. It therefore reaches the
      // default case and raises the invalid date part error.
      string datePartStr = args[0] == null ? "" : args[0].ToLower();

      // prep arg for later switch statement
      int datePart = -1;
      if (ht_datepartTypes.ContainsKey(datePartStr))
        datePart = (int)ht_datepartTypes.Get(datePartStr);

      switch (datePart)
      {
        case (int)DatePart.Year:
          dateTime.AddYears(incBy);
          break;
        case (int)DatePart.Quarter:
          // A quarter is three months, e.g. an amount of 2 adds 6 months and -1 subtracts 3.
          dateTime.AddMonths(incBy * 3);
          break;
        case (int)DatePart.Month:
          dateTime.AddMonths(incBy);
          break;
        // Day of year, day and weekday all move the date by whole days, e.g. DATEADD('dw', 3, d)
        // adds 3 days.
        case (int)DatePart.DayOfYear:
          dateTime.AddDays(incBy);
          break;
        case (int)DatePart.Day:
          dateTime.AddDays(incBy);
          break;
        case (int)DatePart.Week:
          // Weeks are converted to days, e.g. an amount of 2 adds 14 days.
          dateTime.AddDays(7 * incBy);
          break;
        case (int)DatePart.Weekday:
          dateTime.AddDays(incBy);
          break;
        case (int)DatePart.Hour:
          dateTime.AddHours(incBy);
          break;
        case (int)DatePart.Minute:
          dateTime.AddMinutes(incBy);
          break;
        case (int)DatePart.Second:
          dateTime.AddSeconds(incBy);
          break;
        case (int)DatePart.Millisecond:
          dateTime.AddMilliseconds(incBy);
          break;
        // These two parts are in the table, so they get a specific message here instead of the
        // invalid date part error.
        case (int)DatePart.Microsecond:
          throw Utilities.GetSQLException("dateadd", "Microsecond is not yet supported.");
        case (int)DatePart.Nanosecond:
          throw Utilities.GetSQLException("dateadd", "Nanosecond is not yet supported.");
        default:
          throw Utilities.GetSQLException("dateadd", "Invalid date part string [{0}].", datePartStr);
      }

      string returnDate;
      // Without a fourth argument the date's own ToString is used; otherwise the given format
      // string goes to Format.
      if (outputFormat == null)
      {
        returnDate = dateTime.ToString();
      }
      else
      {
        returnDate = dateTime.Format(outputFormat);
      }

      return returnDate;
    }

    /// <summary>
    /// Written only by the static constructor. Keys are lower-case date-part names, and values are
    /// DatePart members stored as int.
    /// </summary>
    private static ValueMap ht_datepartTypes;

    /// <summary>
    /// The table stores these numbers and the switch compares against them, so a new member needs
    /// both a table entry and a case.
    /// </summary>
    private enum DatePart
    {
      Year = 0,
      Quarter = 1,
      Month = 2,
      DayOfYear = 3,
      Day = 4,
      Week = 5,
      Weekday = 6,
      Hour = 7,
      Minute = 8,
      Second = 9,
      Millisecond = 10,
      Microsecond = 11,
      Nanosecond = 12
    }
  }
}
