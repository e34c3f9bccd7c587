using System.Data;

namespace App.Singletons
{
    internal sealed partial class PdfLoader
    {
        /// <summary>
        /// Builds a new table from HistoryTable's rows after filtering and sorting; HistoryTable
        /// itself is left unchanged.
        /// </summary>
        private System.Data.DataTable QueryTable(string rowFilter, string sort, string values) {
            System.Data.DataView view = ViewFactory.Invoke(HistoryTable);
            RowFilterSetter.Invoke(view, rowFilter);
            SingletonHolder147.Invoke(view, sort);

            string text = values;
            // The separator array's length, index and character all come from embedded data, so
            // the split rule changes only there.
            char[] separators = new char[EmbeddedDataReader.ReadInt32(2056)];
            separators[EmbeddedDataReader.ReadInt32(2060)] = (char)EmbeddedDataReader.ReadInt32(2064);
            string[] parts = SingletonHolder0492.Invoke(text, separators);
            return InstanceHolder145.Invoke(view, EmbeddedDataReader.ReadInt32(2068) != 0, parts);
        }

    }
}
