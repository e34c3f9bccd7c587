using System.Collections.Generic;
using System.Data.Common;

namespace QuickBooksConnector
{
    /// <summary>The provider's DbCommand base (QuickBooksCommand): keeps the last reader and lets the command give its parameters to statements.</summary>
    public abstract class CDataCommandBase : DbCommand
    {
        /// <summary>The reader of the last ExecuteReader.</summary>
        protected DbDataReader _reader;

        /// <summary>The command's parameters as the statement layer takes them.</summary>
        internal abstract List<QueryParameter> DeriveParameters();

        protected override void Dispose(bool disposing)
        {
            if (disposing && _reader != null && !_reader.IsClosed)
                _reader.Close();
            base.Dispose(disposing);
        }
    }
}
