/*
 * Provides the SQL COS function: Evaluate parses the first argument as a double angle in radians
 * and returns its cosine as text.
 */
using System;

namespace QuickBooksConnector
{
  class CosFunction : SqlFunctionBase, FormatterBase
  {
    public string Describe()
    {
      string returnValue = "<rsb:info title='COS ( float_expression )' desc='Returns the trigonometric cosine of the specified angle in radians in the specified expression.'><ns prefix=SqlMath        name=http://www.formatters.example/formatters/string /><input name='float_expression' desc='The float expression of the specified angle in radians.' required='true' /><output desc='The trigonometric cosine of the angle.' xs:type='double'/></rsb:info>";
      return returnValue;
    }

    public override string Evaluate(string[] args)
    {
      // check
      if (args.Length < 1)
        throw Utilities.GetSQLException("COS", "You must set one parameter.");

      double[] temp_double = new double[1];
      if (!ConversionUtilities.TryParseDouble(args[0], temp_double))
        ConversionUtilities.ThrowInvalidDouble("COS", args[0]);

      // For example, 0 gives "1".
      return Math.Cos(temp_double[0]) + "";
    }
  }
}
