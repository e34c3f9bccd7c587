using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: adds a message to a list of messages.
    internal static class SelfHolder136
    {
        public static void Invoke(List<string> messages, string message) => messages.Add(message);
    }
}
