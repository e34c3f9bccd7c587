namespace QuickBooksConnector
{
    /// <summary>The engine side of an ADO.NET connection (ConnectionBase.ado): its settings, open state and transactions.</summary>
    internal interface IConnectionSettings
    {
        int GetConnectionTimeout();

        bool IsOpen();

        void SetConnectionProperty(string name, string value);

        void InternalOpen();

        void InternalClose();

        void SetIsolationLevel(int level);

        void BeginTransaction();

        void CommitTransaction();

        void RollbackTransaction();
    }
}
