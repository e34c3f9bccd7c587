namespace TelvoLio.Seller
{
    /// <summary>
    /// Whether the seller window's pending items are firearms or attachments. The window's pending list is the
    /// 4473's TempFirearm rows, which hold firearms only (the form lists no attachments).
    /// </summary>
    internal static class FirearmOrAttachment
    {
        public static bool IsFirearm()
        {
            return true;
        }
    }
}
