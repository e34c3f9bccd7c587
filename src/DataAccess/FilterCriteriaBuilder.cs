using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: joins the parts of a filter or text into one string.
    internal static class FilterCriteriaBuilder
    {
        public static string Invoke(string[] parts) => string.Concat(parts);
        public static string Execute(string[] parts) => string.Concat(parts);
    }
}
