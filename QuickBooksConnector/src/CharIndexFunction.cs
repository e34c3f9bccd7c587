/*
 * Provides CHARINDEX by delegating to a shared IndexOfFunction: Evaluate checks that two or three
 * arguments were given and reorders them so that the string being searched comes first.
 */
namespace QuickBooksConnector
{
  class CharIndexFunction : SqlFunctionBase, FormatterBase
  {
    public string Describe()
    {
      string returnValue = "<rsb:info title='CHARINDEX(expressionToFind ,expressionToSearch [,start_location ])' desc='Returns the starting position of the specified expression in the character string.'><ns prefix=SqlString         name=http://www.formatters.example/formatters/string /><input name='expressionToFind' desc='The character expression to find.' req=true/><input name='expressionToSearch' desc='The character expression, typically a column, to search.' req=true/><input name='start_location' desc='The optional character position to start searching for expressionToFind in expressionToSearch.'/><output desc='The starting position if found. Otherwise, returns -1.' xs:type='int'/></rsb:info>";
      return returnValue;
    }

    public override string Evaluate(string[] args)
    {
      // check
        if (args.Length < 2) throw Utilities.GetSQLException(StringHelpers.getFunctionName(this), "You must set at least two parameters.");
        if (args.Length > 3) throw Utilities.GetSQLException(StringHelpers.getFunctionName(this), "You can set at most three parameters.");

      string response;

      // SQL order is (find, search[, start]), but the delegate takes the searched string as its
      // value and the find string plus the optional start as parameters, e.g. CHARINDEX('b','abc')
      // calls evaluate("abc", {"b"}).
      if (args.Length == 2)
        response = sf.evaluate(args[1], new[] { args[0] });
      else
        response = sf.evaluate(args[1], new[] { args[0], args[2] });

      return response;
    }

    /// <summary>
    /// Created once and shared by every call.
    /// </summary>
    static readonly IndexOfFunction sf = new IndexOfFunction();
  }
}
