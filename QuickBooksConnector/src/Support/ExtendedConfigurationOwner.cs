namespace QuickBooksConnector
{
    /// <summary>The owner of ExtendedConfigurationWrapper (the sales order component): receives what its record reports.</summary>
    internal interface ExtendedConfigurationOwner
    {
        void FireItemChanged(int requestId, string response);
        void FireDataSaved(byte[] buffer, string filePath, string fileId, string ownerId, bool[] done);
        void FireNameChanged(string data);
        void FireValueChanged(string data);
        void FireItemUpdated(int requestId, string error);
    }
}
