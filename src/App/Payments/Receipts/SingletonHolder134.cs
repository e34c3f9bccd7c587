using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: one cell of a text grid.
    internal static class SingletonHolder134
    {
        public static string GetCell(string[,] grid, int row, int column) => grid[row, column];
    }
}
