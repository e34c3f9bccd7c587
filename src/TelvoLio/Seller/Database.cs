/*
 * Gives callers a DataAccess object through one static method, building a fresh instance each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>Opens the program's data access.</summary>
    internal static class Database
    {
        public static DataAccess GetDataAccess()
        {
            // Nothing is cached here, so separate calls never share one instance.
            return new DataAccess();
        }
    }
}
