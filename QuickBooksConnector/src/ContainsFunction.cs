/*
 * Provides CONTAINS by delegating to a shared IfFunction: Evaluate requires exactly two arguments
 * and hands over the searched string together with the string to find and the texts "1" and "0".
 */
namespace QuickBooksConnector
{
  class ContainsFunction : SqlFunctionBase, FormatterBase
  {
    public string Describe()
    {
      string returnValue = "<rsb:info title='CONTAINS(expressionToSearch, expressionToFind)' desc='Returns 1 if expressionToFind is found within expressionToSearch; otherwise, 0.'><ns prefix=SqlString         name=http://www.formatters.example/formatters/string /><input name='expressionToSearch' desc='The character expression, typically a column, to search.' req='true'/><input name='expressionToFind' desc='The character expression to find.' req='true'/><output desc='Returns 1 if expressionToFind is found within expressionToSearch; otherwise, 0.' xs:type='int'/></rsb:info>";
      return returnValue;
    }

    static readonly IfFunction ifFn = new IfFunction();

    public override string Evaluate(string[] args)
    {
      string returnValue;

      // check
      if (args.Length != 2)
        throw Utilities.GetSQLException(StringHelpers.getFunctionName(this), "Two parameters are required.");

      // The searched text becomes the value and the find text the first parameter, followed by "1"
      // and "0" as the two possible results; IfFunction decides which of the two is returned.
      returnValue = ifFn.evaluate(args[0],
        new[] { args[1], "1", "0" }
      );

      return returnValue;
    }
  }
}
