using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: sets one cell of a text grid.
    internal static class InstanceHolder0053
    {
        public static void SetCell(string[,] grid, int row, int column, string value) => grid[row, column] = value;
    }
}
