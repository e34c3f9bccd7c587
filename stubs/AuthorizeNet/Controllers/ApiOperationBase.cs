// Stand-in for AuthorizeNet.Api.Controllers.Bases.ApiOperationBase (payment SDK): runs a request against the
// gateway. No gateway is called here: every request is answered as declined unless a test set another answer.
using System;
using AuthorizeNet.Api.Contracts.V1;

namespace AuthorizeNet.Api.Controllers.Bases
{
    public abstract class ApiOperationBase<TQ, TS>
        where TS : ANetApiResponse
    {
        private readonly TQ request;
        private TS apiResponse;
        private ANetApiResponse errorResponse;

        protected ApiOperationBase(TQ apiRequest)
        {
            if (apiRequest == null)
                throw new ArgumentNullException(nameof(apiRequest));
            request = apiRequest;
        }

        public static Environment RunEnvironment { get; set; }

        public static merchantAuthenticationType MerchantAuthentication { get; set; }

        public messageTypeEnum GetResultCode()
        {
            ANetApiResponse response = (ANetApiResponse)apiResponse ?? errorResponse;
            return response != null && response.messages != null ? response.messages.resultCode : messageTypeEnum.Error;
        }

        public TS GetApiResponse()
        {
            return apiResponse;
        }

        public ANetApiResponse GetErrorResponse()
        {
            return errorResponse;
        }

        public void Execute(Environment environment = null)
        {
            ANetApiResponse answer = TestGateway.Answer(request as ANetApiRequest);
            if (answer == null)
                answer = Declined();
            apiResponse = answer as TS;
            errorResponse = answer.messages != null && answer.messages.resultCode == messageTypeEnum.Error ? answer : null;
        }

        public TS ExecuteWithApiResponse(Environment environment = null)
        {
            Execute(environment);
            return apiResponse;
        }

        /// <summary>The standing answer: the transaction is declined and nothing is charged.</summary>
        protected abstract TS Declined();
    }
}
