namespace TelvoLio.Notifications
{
    /// <summary>
    /// Stands in for the request the program sends to its maker's online alert service (ProductInfo's update button,
    /// the options window's status alert). That service and its address are not shipped and cannot be reached, so,
    /// like the program's other clients of the maker's services, every request is refused: Send answers false (not
    /// sent) and no target address is known.
    /// </summary>
    public class AlertRequest
    {
        /// <summary>The session token of the request (none: the service gave none).</summary>
        public string Token { get; private set; } = string.Empty;

        /// <summary>The address the request goes to (none is shipped).</summary>
        public string Target { get; private set; } = string.Empty;

        /// <summary>What the request is for, as a payment receipt prints it (CustomerPdfWriter.WriteTransactionReceipt).</summary>
        public string Name { get; set; }
        public string Description { get; set; }
        public string Reference { get; set; }
        public int Count { get; set; }

        public void Initialize()
        {
        }

        public void Load()
        {
        }

        public bool Send()
        {
            return false;
        }

        public bool Send(bool notify, string product, string message)
        {
            return false;
        }
    }
}
