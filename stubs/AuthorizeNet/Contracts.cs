// Stand-in for AuthorizeNet.Api.Contracts.V1 (payment SDK request/response contracts): plain data classes with the
// fields the program sets and reads.
namespace AuthorizeNet.Api.Contracts.V1
{
    public enum messageTypeEnum
    {
        Ok,
        Error
    }

    public enum transactionTypeEnum
    {
        authOnlyTransaction,
        authCaptureTransaction,
        captureOnlyTransaction,
        refundTransaction,
        priorAuthCaptureTransaction,
        voidTransaction
    }

    public enum ItemChoiceType
    {
        accessToken,
        clientKey,
        password,
        sessionToken,
        transactionKey
    }

    public class merchantAuthenticationType
    {
        public string name { get; set; }

        public object Item { get; set; }

        public ItemChoiceType ItemElementName { get; set; }
    }

    public class ANetApiRequest
    {
        public merchantAuthenticationType merchantAuthentication { get; set; }

        public string clientId { get; set; }

        public string refId { get; set; }
    }

    public class messagesTypeMessage
    {
        public string code { get; set; }

        public string text { get; set; }
    }

    public class messagesType
    {
        public messageTypeEnum resultCode { get; set; }

        public messagesTypeMessage[] message { get; set; }
    }

    public class ANetApiResponse
    {
        public string refId { get; set; }

        public messagesType messages { get; set; }

        public string sessionToken { get; set; }
    }

    public class creditCardType
    {
        public string cardNumber { get; set; }

        public string expirationDate { get; set; }

        public string cardCode { get; set; }
    }

    public class paymentType
    {
        /// <summary>The payment itself, e.g. a creditCardType.</summary>
        public object Item { get; set; }
    }

    public class nameAndAddressType
    {
        public string firstName { get; set; }

        public string lastName { get; set; }

        public string company { get; set; }

        public string address { get; set; }

        public string city { get; set; }

        public string state { get; set; }

        public string zip { get; set; }

        public string country { get; set; }
    }

    public class customerAddressType : nameAndAddressType
    {
        public string phoneNumber { get; set; }

        public string faxNumber { get; set; }

        public string email { get; set; }
    }

    public class customerDataType
    {
        public string id { get; set; }

        public string email { get; set; }
    }

    public class orderType
    {
        public string invoiceNumber { get; set; }

        public string description { get; set; }
    }

    public class transactionRequestType
    {
        public string transactionType { get; set; }

        public decimal amount { get; set; }

        public paymentType payment { get; set; }

        public orderType order { get; set; }

        public customerDataType customer { get; set; }

        public customerAddressType billTo { get; set; }

        public nameAndAddressType shipTo { get; set; }

        public string customerIP { get; set; }

        public string refTransId { get; set; }
    }

    public class createTransactionRequest : ANetApiRequest
    {
        public transactionRequestType transactionRequest { get; set; }
    }

    public class transactionResponseMessage
    {
        public string code { get; set; }

        public string description { get; set; }
    }

    public class transactionResponseError
    {
        public string errorCode { get; set; }

        public string errorText { get; set; }
    }

    public class transactionResponse
    {
        /// <summary>1 approved, 2 declined, 3 error, 4 held for review.</summary>
        public string responseCode { get; set; }

        public string authCode { get; set; }

        public string transId { get; set; }

        public string refTransID { get; set; }

        public string accountNumber { get; set; }

        public string accountType { get; set; }

        public transactionResponseMessage[] messages { get; set; }

        public transactionResponseError[] errors { get; set; }
    }

    public class createTransactionResponse : ANetApiResponse
    {
        public transactionResponse transactionResponse { get; set; }
    }
}
