using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: adds a message to a list of messages.
    internal static class MessageList
    {
        public static void Invoke(List<string> messages, string message) => messages.Add(message);
        public static void Call(List<string> messages, string message) => messages.Add(message);
    }
}
