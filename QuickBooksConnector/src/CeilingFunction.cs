/*
 * Provides the SQL CEILING function: Evaluate parses its first argument as a double and returns
 * the result of ConversionUtilities.DoubleToInt on it as text.
 */
namespace QuickBooksConnector
{
  class CeilingFunction : SqlFunctionBase, FormatterBase
  {
    public string Describe()
    {
      string returnValue = "<rsb:info title='CEILING ( numeric_expression )' desc='Returns the smallest integer greater than or equal to the specified numeric expression.'><ns prefix=SqlMath        name=http://www.formatters.example/formatters/string /><input name='numeric_expression' desc='The expression of an indeterminate numeric data type except for the bit data type.' required='true' /><output desc='The smallest integer greater than or equal to the specified numeric expression.' xs:type='int'/></rsb:info>";
      return returnValue;
    }

    public override string Evaluate(string[] args)
    {
      // check
      if (args.Length < 1)
        throw Utilities.GetSQLException("CEILING", "At least one parameter is required.");

      double[] temp_num = new double[1];
      if (!ConversionUtilities.TryParseDouble(args[0], temp_num))
        ConversionUtilities.ThrowInvalidDouble("CEILING", args[0]);

      // The rounding of the value is decided entirely by DoubleToInt, not by Math.Ceiling; this
      // line only turns the integer into text.
      return ConversionUtilities.DoubleToInt(temp_num[0]) + "";
    }
  }
}
