/*
 * Provides the SQL ABS function. Describe returns a fixed metadata string, and Evaluate takes
 * exactly one argument, parses it as a double and returns its absolute value as text.
 */
using System;

namespace QuickBooksConnector
{
  class AbsFunction : SqlFunctionBase, FormatterBase
  {
    public string Describe()
    {
      string returnValue = "<rsb:info title='ABS ( numeric_expression )' desc='Returns the absolute (positive) value of the specified numeric expression.'><ns prefix=SqlMath        name=http://www.formatters.example/formatters/string /><input name='numeric_expression' desc='The expression of an indeterminate numeric data type except for the bit data type.' required='true' /><output desc='The absolute (positive) value of the specified numeric expression.' xs:type='double'/></rsb:info>";
      return returnValue;
    }

    public override string Evaluate(string[] args)
    {
      // check
      if (args.Length != 1)
        throw Utilities.GetSQLException("ABS", "You must set one parameter.");

      // The one-element array receives the parsed number from TryParseDouble; when parsing fails,
      // ThrowInvalidDouble is called with the function name and the raw text.
      double[] value = new double[1];
      if (!ConversionUtilities.TryParseDouble(args[0], value))
        ConversionUtilities.ThrowInvalidDouble("ABS", args[0]);

      return Math.Abs(value[0]) + "";
    }
  }
}
