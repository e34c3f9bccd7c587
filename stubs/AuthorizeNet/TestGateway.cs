// Part of the AuthorizeNet stand-in (payment SDK): the answer every transaction gets. It is "declined" unless a
// test sets another answer for its own run.
using System;
using AuthorizeNet.Api.Contracts.V1;

namespace AuthorizeNet
{
    public static class TestGateway
    {
        private static Func<ANetApiRequest, ANetApiResponse> answer;

        /// <summary>For tests only: answer each following request with the given function.</summary>
        public static void SetAnswerForTest(Func<ANetApiRequest, ANetApiResponse> testAnswer)
        {
            answer = testAnswer;
        }

        /// <summary>Back to the standing answer: declined.</summary>
        public static void Reset()
        {
            answer = null;
        }

        internal static ANetApiResponse Answer(ANetApiRequest request)
        {
            Func<ANetApiRequest, ANetApiResponse> current = answer;
            return current != null ? current(request) : null;
        }
    }
}
