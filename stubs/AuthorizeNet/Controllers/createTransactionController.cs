// Stand-in for AuthorizeNet.Api.Controllers.createTransactionController (payment SDK): charges a card. Here the
// answer is always "declined" (nothing is charged) unless a test set another answer.
using AuthorizeNet.Api.Contracts.V1;
using AuthorizeNet.Api.Controllers.Bases;

namespace AuthorizeNet.Api.Controllers
{
    public class createTransactionController : ApiOperationBase<createTransactionRequest, createTransactionResponse>
    {
        public createTransactionController(createTransactionRequest apiRequest) : base(apiRequest)
        {
        }

        protected override createTransactionResponse Declined()
        {
            return new createTransactionResponse
            {
                messages = new messagesType
                {
                    resultCode = messageTypeEnum.Error,
                    message = new[] { new messagesTypeMessage { code = "E00027", text = "The transaction was unsuccessful." } }
                },
                transactionResponse = new transactionResponse
                {
                    responseCode = "2",
                    transId = "0",
                    errors = new[] { new transactionResponseError { errorCode = "2", errorText = "This transaction has been declined: no payment gateway is available." } }
                }
            };
        }
    }
}
