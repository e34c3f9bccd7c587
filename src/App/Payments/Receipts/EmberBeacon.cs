namespace App.Payments.Receipts
{
    // Helper call: a new table of texts with the given numbers of rows and columns.
    internal static class EmberBeacon
    {
        public static string[,] CreateGrid(int rows, int columns) => new string[rows, columns];
    }
}
