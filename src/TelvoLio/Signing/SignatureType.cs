/*
 * Names three signature roles. With no explicit values, they number 0, 1 and 2 in declared order.
 */
using TelvoLio.Core;
using System.Runtime.Remoting;
using static System.Net.WebRequestMethods;

namespace TelvoLio.Signing
{
    public enum SignatureType
    {
        Transferee_4473_Initial,
        Transferor_4473,
        Transferee_4473_Recertify
    }
}
