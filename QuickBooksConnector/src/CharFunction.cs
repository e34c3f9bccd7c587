/*
 * Turns an integer code from 0 to 255 into a one-character string, returning null for non-integer
 * or out-of-range input.
 */
namespace QuickBooksConnector
{
  class CharFunction : SqlFunctionBase, FormatterBase
  {
    public string Describe()
    {
      string returnValue = "<rsb:info title='CHAR(integer_expression)' desc='Converts the integer ASCII code to the corresponding character.'><ns prefix=SqlString         name=http://www.formatters.example/formatters/string /><input name='integer_expression' desc='The integer from 0 through 255.' req=true /><output desc='The character corresponding to the specified ASCII code. A value of null is returned if the integer is not in the range from 0 to 255.'/></rsb:info>";
      return returnValue;
    }

    public override string Evaluate(string[] args)
    {
      // check
      if (args.Length != 1)
        throw new AttributeException("CHAR", Utilities.GetMessage("You must set one parameter."));

      int num;

      // A null argument yields the NUL character, while an argument that does not parse as an
      // integer yields null.
      if (args[0] == null) //Evaluate to '\0' when null
        return ((char)0) + "";

      if (!int.TryParse(args[0], out num))
        return null;

      // Codes are limited to 0 through 255 even though a char can hold more, e.g. 65 gives "A" and
      // 256 gives null.
      if (num < 0 || num > 255)
        return null; // required by standard

      return ((char)num) + "";
    }
  }
}
