/*
 * Gives the numeric character code of the first character of the first argument as text, e.g.
 * "Abc" gives "65".
 */
namespace QuickBooksConnector
{
  class AsciiFunction : SqlFunctionBase, FormatterBase
  {
    public string Describe()
    {
      string returnValue = "<rsb:info title='ASCII(character_expression)' desc='Returns the ASCII code value of the left-most character of the character expression.'><ns prefix=SqlString         name=http://www.formatters.example/formatters/string /><input name='character_expression' desc='The character expression.' req='true' /><output desc='The ASCII code value of the left-most character of the character expression.' xs:type='int'/></rsb:info>";
      return returnValue;
    }

    public override string Evaluate(string[] args)
    {
      // A missing, null or empty argument returns "0".
      if (args.Length <= 0 || args[0] == null || args[0].Length == 0) return 0 + "";
      // Only the first argument and its first character are read. The cast yields the UTF-16 code
      // unit, so values above 127 can be returned.
      char c = args[0][0];
      return (int)c + "";
    }
  }
}
