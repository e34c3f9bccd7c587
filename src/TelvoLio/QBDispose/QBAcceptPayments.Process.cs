namespace TelvoLio.QBDispose
{
    public partial class QBAcceptPayments
    {
        /// <summary>The window's help page (Help.ShowHelp on F1).</summary>
        private string txbGetPayments
        {
            get { return Singletons.SingletonHolder121.GetHelpLink(this); }
        }

        /// <summary>
        /// The sales invoice window's step of taking the customer's payments: the window is shown until the user is done,
        /// and TotalPaymentsReceived then holds what was taken.
        /// </summary>
        public void Process()
        {
            ShowDialog();
        }
    }
}
