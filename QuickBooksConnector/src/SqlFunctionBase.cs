namespace QuickBooksConnector
{
  abstract class SqlFunctionBase
  {
    public abstract string Evaluate(string[] args);

    /// <summary>
    /// Evaluates all strings (first parameter is field name), then executes the descendent's evaluate method
    /// </summary>
    public string CombineAndEvaluate(string[] params1, string[] params2)
    {
      ExpressionList<string> list = new ExpressionList<string>();
      if (params1 != null && params1.Length > 0)
        foreach (string param in params1) list.Add(param);
      if (params2.Length > 0)
        foreach (string param in params2) list.Add(param);

      // ok, now we have a blended param list. now INVOKE the function
      string[] args = new string[0];
      args = list.ToArrayOf(typeof(string)) as string[];
      string returnString = Evaluate(args);

      return returnString;
    }




  }
}
