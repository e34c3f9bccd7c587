/*
 * Provides the SQL ATAN function: Evaluate takes exactly one argument, parses it as a double and
 * returns its arc tangent in radians as text.
 */
using System;

namespace QuickBooksConnector
{
  class AtanFunction : SqlFunctionBase, FormatterBase
  {
    public string Describe()
    {
      string returnValue = "<rsb:info title='ATAN ( float_expression )' desc='Returns the arc tangent, the angle in radians whose tangent is the specified float expression.'><ns prefix=SqlMath        name=http://www.formatters.example/formatters/string /><input name='float_expression' desc='The float expression that specifies the tangent of the angle to be returned.' required='true' /><output desc='The angle in radians.' xs:type='double'/></rsb:info>";
      return returnValue;
    }

    public override string Evaluate(string[] args)
    {
      // check
      if (args.Length != 1)
        throw Utilities.GetSQLException("ATAN", "You must set one parameter.");

      double[] value = new double[1];
      if (!ConversionUtilities.TryParseDouble(args[0], value))
        ConversionUtilities.ThrowInvalidDouble("ATAN", args[0]);

      // Math.Atan accepts any double and returns a value between -π/2 and π/2, so no range check
      // is needed, e.g. 1 gives about 0.7854.
      return Math.Atan(value[0]) + "";
    }
  }
}
