using System;
using System.Data;

namespace DataAccess
{
    /// <summary>
    /// Reads the rows stored under one name (the transfer type table AppLog keeps).
    /// </summary>
    internal sealed class DataQuery : IDisposable
    {
        private readonly DatabaseAccess2 database = new DatabaseAccess2();
        private readonly string name;

        public DataQuery(string name)
        {
            this.name = name;
        }

        public DataTable GetTransferType()
        {
            return database.SelectTable(name);
        }

        public void Dispose()
        {
            database.Dispose();
        }
    }
}
