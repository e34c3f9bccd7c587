/*
 * Provides the SQL COT function: Evaluate parses the first argument as a double angle in radians
 * and returns its cotangent as text.
 */
using System;

namespace QuickBooksConnector
{
  class CotFunction : SqlFunctionBase, FormatterBase
  {
    public string Describe()
    {
      string returnValue = "<rsb:info title='COT ( float_expression )' desc='Returns the trigonometric cotangent of the angle in radians specified by float_expression.'><ns prefix=SqlMath        name=http://www.formatters.example/formatters/string /><input name='float_expression' desc='The float expression of the angle in radians.' required='true' /><output desc='Returns the trigonometric cotangent of the angle in radians.' xs:type='double'/></rsb:info>";
      return returnValue;
    }

    public override string Evaluate(string[] args)
    {
      // check
      if (args.Length < 1)
        throw Utilities.GetSQLException("COT", "You must set one parameter.");

      double[] temp_double = new double[1];
      if (!ConversionUtilities.TryParseDouble(args[0], temp_double))
        ConversionUtilities.ThrowInvalidDouble("COT", args[0]);

      // The cotangent is computed as cosine over sine, e.g. π/4 gives about 1. At 0 the sine is 0,
      // and the double division gives infinity rather than throwing.
      return (Math.Cos(temp_double[0]) / Math.Sin(temp_double[0])) + "";
    }
  }
}
