/*
 * Holds a ColumnNameList and a default type string in two public, mutable fields.
 */
using System;


namespace QuickBooksConnector
{
    internal sealed class ReportOptions
    {
        public ColumnNameList Context = new ColumnNameList();
        public String DefaultType = "STRTYPE";
    }
}
