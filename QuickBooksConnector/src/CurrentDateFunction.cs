/*
 * Returns the current time from DateConverter.Now as text. Evaluate accepts zero or one argument
 * and uses the argument as the format specifier, or "G" when none is given.
 */
namespace QuickBooksConnector
{
  class CurrentDateFunction : SqlFunctionBase, FormatterBase
  {
    public string Describe()
    {
      string returnValue = "<rsb:info title='CURRENT_DATE()' desc='Returns the current datetime value.'><ns prefix=SqlDate         name=http://www.formatters.example/formatters/string /><input name='outputformat' desc='The format specifier. Valid specifiers: d (short date pattern), D (long date pattern), f (long date/short time pattern), F (long date/time pattern), g (general short date/time pattern), G (general short date/long time pattern), r or R (RFC1123 pattern), s (sortable date/time pattern), t (short time pattern), T (long time pattern), file (Windows file time), MM/dd/yy, etc.' /><output desc='Returns the current system time stamp.' xs:type='datetime'/></rsb:info>";
      return returnValue;
    }

    public override string Evaluate(string[] args)
    {
      // check
      if (args.Length > 1)
      {
        throw Utilities.GetSQLException("current_date", "You must set one parameter.");
      }
      else
      {
        // With no argument the general short date/long time pattern "G" is used. A supplied
        // specifier such as "MM/dd/yy" is passed unchanged to Format.
        return DateConverter.Now().Format(args != null && args.Length > 0 ? args[0] : "G");
      }
    }
  }
}
