using System;

namespace TelvoLio.Form4473
{
    /// <summary>
    /// The point-of-sale (iPad) acknowledgement of a 4473 transaction that WaitingAck waits for.
    /// How the acknowledgement is read and stored is not known from its callers, so both calls say
    /// so when made.
    /// </summary>
    internal static class Processing
    {
        internal enum PosAckStatus
        {
            Success
        }

        public static int VerifyAckPosIpad(DBConnect database, string transactionId)
        {
            throw new NotSupportedException("Processing.VerifyAckPosIpad: how the acknowledgement is read is not known from its callers");
        }

        public static bool UpdatePosTransaction(DBConnect database, int transactionId, string note, int status)
        {
            throw new NotSupportedException("Processing.UpdatePosTransaction: how the transaction is stored is not known from its callers");
        }
    }
}
