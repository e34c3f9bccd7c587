namespace QuickBooksConnector
{
    /// <summary>The credit card credit component the credit card credit operations use: the connector's CreditCardCredit record.</summary>
    internal sealed class CreditCardCreditDeleteRequest : ObjectComponent<CreditCardCredit>
    {
        public CreditCardCreditDeleteRequest() : base(new CreditCardCredit(null, new object()))
        {
        }

        public string wU(string setting) { return Config(setting); }
        public void Kz(string connection) { SetConnection(connection); }
        public void wK(string version) { SetQbxmlVersion(version); }

        public string wL() { return GetQbxmlVersion(); }
        public string pz() { return GetConnection(); }
        public string wH() { return Value("TransactionId"); }

        /// <summary>How many item lines the credit card credit holds, and a line's id.</summary>
        public int pa() { return ItemLineCount(); }
        public string Kw(int index) { return ItemLineValue(index, "LineId"); }
    }
}
