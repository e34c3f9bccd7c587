/*
 * Provides the SQL ACOS function: Evaluate takes exactly one argument, parses it as a
 * single-precision float and returns its arc cosine in radians as text, or null when the value
 * lies outside -1 to 1.
 */
using System;

namespace QuickBooksConnector
{
  class AcosFunction : SqlFunctionBase, FormatterBase
  {
    public string Describe()
    {
      string returnValue = "<rsb:info title='ACOS ( float_expression )' desc='Returns the arc cosine, the angle in radians whose cosine is the specified float expression.'><ns prefix=SqlMath        name=http://www.formatters.example/formatters/string /><input name='float_expression' desc='The float expression that specifies the cosine of the angle to be returned. Values outside the range from -1 to 1 return null.' req=true /><output desc='The angle in radians.' xs:type='double'/></rsb:info>";
      return returnValue;
    }

    public override string Evaluate(string[] args)
    {
      // check
      if (args.Length != 1)
        throw Utilities.GetSQLException("ACOS", "You must set one parameter.");

      float[] value = new float[1];
      if (!ConversionUtilities.TryParseSingle(args[0], value))
        ConversionUtilities.ThrowInvalidFloat("ACOS", args[0]);

      // Input outside the domain of Math.Acos returns null instead of reaching the call, e.g. 1.5
      // yields null while 0 yields about 1.5708.
      if (-1f > value[0] || value[0] > 1f)
        return null;

      return Math.Acos(value[0]) + "";
    }
  }
}
