namespace QuickBooksConnector
{
    /// <summary>Receives a QbConnection's warnings (CU), status reports (CY) and trace messages (Yz).</summary>
    internal interface ConnectionListener
    {
        void CU(int code, string message);
        void CY(int code, string message);
        void Yz(string message);
    }
}
