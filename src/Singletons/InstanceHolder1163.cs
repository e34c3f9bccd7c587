using System;

namespace Singletons
{
    /// <summary>
    /// The message of an exception.
    /// </summary>
    internal static partial class InstanceHolder1163
    {
        public static string GetMessage(Exception exception)
        {
            return exception.Message;
        }
    }
}
