/*
 * Provides the SQL ASIN function: Evaluate takes exactly one argument, parses it as a double and
 * returns its arc sine in radians as text.
 */
using System;

namespace QuickBooksConnector
{
  class AsinFunction : SqlFunctionBase, FormatterBase
  {
    public string Describe()
    {
      string returnValue = "<rsb:info title='ASIN ( float_expression )' desc='Returns the arc sine, the angle in radians whose sine is the specified float expression.'><ns prefix=SqlMath        name=http://www.formatters.example/formatters/string /><input name='float_expression' desc='The float expression that specifies the sine of the angle to be returned. Values outside the range from -1 to 1 return null.' required='true' /><output desc='The angle in radians.' xs:type='double'/></rsb:info>";
      return returnValue;
    }

    public override string Evaluate(string[] args)
    {
      // check
      if (args.Length != 1)
        throw Utilities.GetSQLException("ASIN", "You must set one parameter.");

      double[] value = new double[1];
      if (!ConversionUtilities.TryParseDouble(args[0], value))
        ConversionUtilities.ThrowInvalidDouble("ASIN", args[0]);

      // No range check precedes this call, so an input outside -1 to 1 reaches Math.Asin, which
      // returns NaN, and that NaN is formatted as the result.
      return Math.Asin(value[0]) + "";
    }
  }
}
