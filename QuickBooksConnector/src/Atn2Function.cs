/*
 * Provides the SQL ATN2 function: Evaluate requires exactly two arguments, parses each as a double
 * and returns Math.Atan2 of them, in argument order, in radians as text.
 */
using System;

namespace QuickBooksConnector
{
  class Atn2Function : SqlFunctionBase, FormatterBase
  {
    public string Describe()
    {
      string returnValue = "<rsb:info title='ATN2 ( float_expression1 , float_expression2 )' desc='Returns the angle in radians between the positive x-axis and the ray from the origin to the point (y, x) where x and y are the values of the two specified float expressions.'><ns prefix=SqlMath        name=http://www.formatters.example/formatters/string /><input name='float_expression1' desc='The float expression that is the y-coordinate.' required='true' /><input name='float_expression2' desc='The float expression that is the x-coordinate.' required='true' /><output desc='The angle in radians between the two coordinates.' xs:type='double'/></rsb:info>";
      return returnValue;
    }

    public override string Evaluate(string[] args)
    {
      // check
      if (args.Length != 2)
        throw Utilities.GetSQLException("ATN2", "Two parameters are required.");

      // One scratch array serves both parses, so each value is copied into a local before the next
      // parse overwrites the slot.
      double[] temp_double = new double[1];
      if (!ConversionUtilities.TryParseDouble(args[0], temp_double))
        ConversionUtilities.ThrowInvalidDouble("ATN2", args[0]);
      double x = temp_double[0];

      if (!ConversionUtilities.TryParseDouble(args[1], temp_double))
        ConversionUtilities.ThrowInvalidDouble("ATN2", args[1]);
      // This second value is passed as the x parameter of Math.Atan2 below, and the first
      // argument, held in the local named x, is passed as its y parameter, e.g. ATN2(1, -1) gives
      // about 2.3562.
      double y = temp_double[0];

      // go
      return Math.Atan2(x, y) + "";
    }

  }
}
