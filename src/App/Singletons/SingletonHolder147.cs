using System;
using System.Data;

namespace App.Singletons
{
    // Helper call: sets a view's sort order.
    internal static class SingletonHolder147
    {
        public static void Invoke(DataView view, string sort) => view.Sort = sort;
    }
}
