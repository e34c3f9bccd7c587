namespace QuickBooksConnector
{
    /// <summary>The owner of ConfigurationWrapper (the receive payment component): receives what its record reports.</summary>
    internal interface ConfigurationOwner
    {
        void FireItemChanged(int requestId, string response);
        void FireDataSaved(byte[] buffer, string filePath, string fileId, string ownerId, bool[] done);
        void FireNameChanged(string data);
        void FireValueChanged(string data);
        void FireItemUpdated(int requestId, string error);
    }
}
