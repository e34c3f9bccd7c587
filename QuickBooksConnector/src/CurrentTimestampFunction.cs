/*
 * Provides CURRENT_TIMESTAMP: Evaluate rejects any argument and returns whatever a shared
 * NowFunction yields for an empty value and no parameters.
 */
namespace QuickBooksConnector
{
  class CurrentTimestampFunction : SqlFunctionBase, FormatterBase
  {
    public virtual string Describe()
    {
      string returnValue = "<rsb:info title='CURRENT_TIMESTAMP()' desc='Returns the current time stamp of the database system as a datetime value. This value is equal to GETDATE and SYSDATETIME.'><ns prefix=SqlDate         name=http://www.formatters.example/formatters/string /><output desc='Returns the current system time stamp as a datetime value.' xs:type='datetime'/></rsb:info>";
      return returnValue;
    }

    /// <summary>
    /// Created once and shared by every call of this class.
    /// </summary>
    static readonly NowFunction nowFn = new NowFunction();

    public override string Evaluate(string[] args)
    {
      // check
      if (args.Length > 0)
        throw Utilities.GetSQLException(StringHelpers.getFunctionName(this), "No parameters are accepted.");

      // go
      return nowFn.evaluate("", new string[0]);
    }
  }
}
