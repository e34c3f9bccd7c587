/*
 * Provides CONCAT: Evaluate joins all arguments in order with an empty separator, so
 * CONCAT('a','b','c') gives "abc".
 */
namespace QuickBooksConnector
{
  class ConcatFunction : SqlFunctionBase, FormatterBase
  {
    public string Describe()
    {
      string returnValue = "<rsb:info title='CONCAT(string_value1, string_value2 [, string_valueN])' desc='Returns the string that is the concatenation of two or more string values.'><ns prefix=SqlString         name=http://www.formatters.example/formatters/string /><input name='string_value1' desc='The first string to be concatenated.' req=true/><input name='string_value2' desc='The second string to be concatenated.' req=true/><input name='*' desc='The optional additional strings to be concatenated.' /><output desc='The concatenated string.' /></rsb:info>";
      return returnValue;
    }

    public override string Evaluate(string[] args)
    {
      // No argument count is enforced here. Any number of arguments goes straight to
      // StringHelpers.Join, which decides how null entries appear.
      string returnValue = StringHelpers.Join("", args);
      return returnValue;
    }
  }
}
